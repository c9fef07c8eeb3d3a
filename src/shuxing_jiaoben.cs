using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

public partial class shuxing_jiaoben : MonoBehaviour
{
    public virtual void lunzi_zhuandong()
    {
        for (int i= 0; i<paokou.lunzi.Length; i++)
        {
            // Each call turns every wheel 3 degrees further about local y.
            float rotY= paokou.lunzi[i].transform.localEulerAngles.y -3;
            Vector3 rotation= paokou.lunzi[i].transform.localEulerAngles;
            rotation.y= rotY;
            paokou.lunzi[i].transform.localEulerAngles= rotation;
        }

    }

    public virtual float miaozhun()
    {
        float  faqiangdu;
        if (this.tag == "zidan" || this.tag == "zidan2")
        {
            // A target that no longer exists is dropped so a new nearest enemy is searched for
            // this same call.
            if (mubiao != null && this.mubiao.GetComponent<shuxing_jiaoben>().cunzai == false)
            {
                mubiao = null;
            }
            if (mubiao == null)
            {
                for (int i= 0; i<youxi.diren_shuliang; i++)
                {
                    if (youxi.diren[i].GetComponent<shuxing_jiaoben>().cunzai)
                    {
                        dangqianjuli= RuntimeServices.UnboxSingle(ceshijuli(this.transform.position.x - youxi.diren[i].transform.position.x, this.transform.position.y - youxi.diren[i].transform.position.y));
                        if (dangqianjuli < juli)
                        {
                            mubiao= youxi.diren[i];
                            juli= dangqianjuli;
                        }
                    }
                }
                // Both distances are reset only after a search, so the next search starts with
                // every enemy closer than the limit; juli must start this high or no target is
                // ever taken.
                dangqianjuli= 999999999;
                juli= 999999999;
            }
            if (mubiao == null)
            {
                    // With no enemy left, the shot keeps the current facing angle.
                    faqiangdu= jiaodu;
            }
            else
            {
                // Atan2 takes (dx, dy) with dx as own x minus target x, so the angle is measured
                // from straight up and turns positive toward the left; dividing by pi and
                // multiplying by 180 gives degrees, e.g. a target directly to the right yields
                // -90.
                faqiangdu= Mathf.Atan2(this.transform.position.x - mubiao.transform.position.x, mubiao.transform.position.y - this.transform.position.y) / 3.1415927f * 180;
            }
        }
        else if (this.tag == "diren" || this.tag == "danmu")
        {
            faqiangdu= Mathf.Atan2(this.transform.position.x - youxi.p1.transform.position.x, youxi.p1.transform.position.y - this.transform.position.y) / 3.1415927f * 180;
        }
        else
        {
            faqiangdu= 0;
        }
        return  faqiangdu;
    }

    public virtual void zhuanxiang()
    {
        int zuoyou;
        // The y scale and angle are written only when the side changes, so repeated calls on the
        // same side do nothing.
        if (!(youxi.p1.transform.position.x - this.transform.position.x >= 0))
        {
            if (this.jiaodu != 90)
            {
                jiaodu= 90;
                zuoyou= -1;
                Vector3 scale= this.transform.localScale;
                scale.y= zuoyou;
                this.transform.localScale= scale;
            }
        }
        else
        {
            if (this.jiaodu != -90)
            {
                jiaodu= -90;
                zuoyou= 1;
                Vector3 scale= this.transform.localScale;
                scale.y= zuoyou;
                this.transform.localScale= scale;
            }
        }
    }

}
