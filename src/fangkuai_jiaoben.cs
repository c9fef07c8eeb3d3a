using System;
using UnityEngine;

/// <summary>
/// One block of the board, pooled by fangkuaiyouxi. Ids 0..3 are the four colours (the member
/// who attacks), 4 is the black block, 1101..4106 skill blocks and 100000 and above items.
/// </summary>
[Serializable]
public class fangkuai_jiaoben : MonoBehaviour
{
    public youxi_jiaoben youxi;
    public int id;
    public int hang;
    public bool cunzai;
    public float hp;
    public int wudi;
    public float welili;
    public float gongsu;
    public float zuidahp;
    public float fangyu;
    public float shanghaifantan;

    /// <summary>
    /// Marks this block for removal (hp 0) unless wudi protects it or it is not on the board (a
    /// parked block, which a player cannot reach). A colour block (0..3) also
    /// marks every block of its colour joined to it: left and right in its row, and the same slot
    /// in the rows above and below. Black, skill and item blocks go alone.
    /// </summary>
    public virtual void xiaochu()
    {
        if (this.wudi > 0 || !this.cunzai) { return; }
        this.hp = 0;
        if (this.id < 0 || this.id > 3) { return; }
        int i = System.Array.IndexOf((GameObject[])this.youxi.fangkuaiyouxi.hang[this.hang], this.gameObject);
        if (i < 0) { return; }
        this.xiaochu_xianglin(this.hang, i - 1);
        this.xiaochu_xianglin(this.hang, i + 1);
        this.xiaochu_xianglin(this.hang - 1, i);
        this.xiaochu_xianglin(this.hang + 1, i);
    }

    /// <summary>
    /// Passes the clear on to the block in row h, slot i, when it is unmarked and of this colour.
    /// </summary>
    public virtual void xiaochu_xianglin(int h, int i)
    {
        if (h < 1 || h > 4 || i < 0 || i >= this.youxi.fangkuaiyouxi.huang_fangkuaishuliang) { return; }
        GameObject xianglin = ((GameObject[])this.youxi.fangkuaiyouxi.hang[h])[i];
        if (xianglin == null) { return; }
        fangkuai_jiaoben fk = (fangkuai_jiaoben)xianglin.GetComponent("fangkuai_jiaoben");
        if (fk.cunzai && fk.hp > 0 && fk.id == this.id) { fk.xiaochu(); }
    }

    public virtual void Update()
    {
        // wudi counts frames of protection; fangkuaiyouxi sets it to 2 each frame outside battle.
        if (this.wudi > 0) { this.wudi--; }
    }

    public virtual void Main()
    {
        this.youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
    }
}
