/*
 * Holds a private starting rotation and joint reference, public target rotation fields in both
 * vector and quaternion form, and a flag that selects which of the two input forms is used.
 */
using UnityEngine;

public class JointRotationTool : MonoBehaviour
{
    #region 核心代码
    //物体初始旋转
    private Quaternion _initialRotation = Quaternion.identity;

    //关节刚体组件
    private ConfigurableJoint _cj = null;

    //物体当前旋转向量
    public Vector3 nowRotation = Vector3.zero;
    //物体当前旋转四元数
    public Quaternion nowRotationQ = Quaternion.identity;
    //是否输入向量
    public bool useVector3 = false;
    #endregion

    void Awake()
    {

    }

    void Start()
    {

    }

    void Update()
    {
       
    }
}
