/*
 * Hides a room while the player is more than 5000 units away on x and shows it again within 5000,
 * spacing out the re-show checks with a frame countdown.
 */
using UnityEngine;

[System.Serializable]
public class juliyincang_jiaoben : MonoBehaviour
{
    public youxi_jiaoben youxi;
    public Transform fangjian;
    public bool cunzai;
    public int cd;
	
    // Update is called once per frame
    public virtual void Update ()
    {
        if (cunzai){	// 确认房间还在显示状态下
            if ((Mathf.Abs(transform.position.x - youxi.p1.transform.position.x)) > 5000){
                fangjian.gameObject.SetActive(false);
                cunzai = false;
			}
		}else{
            cd -= 1;// 减少计算计数
            if (cd <= 0){
                // Frames until the next check: distance 8000 and speed 10 wait 200 frames; inside
                // 2000 this is zero or less, so the next frame checks again.
                cd = (int)((Mathf.Abs(transform.position.x - youxi.p1.transform.position.x) - 2000) / (youxi.p1shuxing.sudu * 3));  // 计算确认重置距离
                if ((Mathf.Abs(transform.position.x - youxi.p1.transform.position.x)) < 5000){
                    fangjian.gameObject.SetActive(true);
                    cunzai = true;
				}
			}
		}
	}
	
    public virtual void xianshifangjian ()
    {
        fangjian.gameObject.SetActive(true);
        cunzai = true;
    }

    // Use this for initialization
    public virtual void Main ()
    {
        youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
        cunzai = true;
        cd = 0;
    }
}
