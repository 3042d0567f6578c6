/*
 * On start, finds the object named playSceneBtn and makes its click load the test scene through
 * the scene manager.
 */
using UnityEngine;
using UnityEngine.UI;

public class DoItTool : MonoBehaviour
{
    void Start()
    {
        //按钮组件点击监听添加事件
        Button playButton = GameObject.Find("playSceneBtn").GetComponent<Button>();
        playButton.onClick.AddListener(delegate (){
            SceneManager.Instance.ChangeScene(SceneConst.TEST_ONE_SCENE);
        });
    }

    void Update()
    {

    }

}
