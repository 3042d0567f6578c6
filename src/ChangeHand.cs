/*
 * Keeps lists of weapon, clothing, head and body objects that are filled in the inspector. Each
 * list has its own public integer field holding the index of its selected entry. The lists start
 * empty until the inspector or other code fills them.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChangeHand : MonoBehaviour
{
    //剑实体数组
    public List<GameObject> weapons = new List<GameObject>();
    //服装实体数组
    public List<GameObject> cloth = new List<GameObject>();
    //头部实体
    public List<GameObject> heads = new List<GameObject>();
    //身体部位
    public List<GameObject> bodys = new List<GameObject>();

    //选中的是剑的下标
    public int weaponIndex;
    //选中衣服的下标
    public int clothIndex;
    //选中头部的下标
    public int headIndex;
    //选中身体零件下标
    public int bodyIndex;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    //选下一把剑
    void NextHand()
    {

    }

    //下一个头部
    void NextHead()
    {

    }

    //下一个身体部位
    void NextPart()
    {

    }

    //下一个身体
    void NextBody()
    {

    }
}
