/*
 * Turns player settings and inventory into a 6000-entry table of longs and back, with each value
 * offset by 10^18 so every entry prints as exactly 19 digits and the save file needs no
 * separators. Main has to be called before anything else, since it resolves youxi, allocates the
 * table and the fixed-size arrays, applies defaults and loads the xin.cun template.
 * congyouxizhongduqu pulls current values from youxi and saves through baocun, which fills fixed
 * slots and writes the text; duqu reads a file and unpacks the slots into the fields.
 */
using UnityEngine;
using System.IO;

[System.Serializable]
public class jilu_jiaoben_bk 
	:MonoBehaviour
{
	public youxi_jiaoben youxi;
	
	public FileInfo wenjianliu;
	
	public StreamWriter sw;
	public string path;
	
	public int jiluchangdu;
	public long[] dangqianjilu;
	
	private string baocun_shuju;
	
	
	
	public long youxibanben;	//游戏版本
	
	public long jilubanben;		//记录版本
	
	public long jilu_yinliang;
	public long jilu_yuyanid;
	
	public long jilu_bgm_guanbi;
	public long jilu_guaiwuyuyin_guanbi;
	
	
	//装备数量
	public long jilu_zhuangbei_shuliang;
	//装备编号
	public long[] jilu_zhuangbei;
	//道具数量
	public long jilu_daoju_shuliang;
	//道具编号
	public long[] jilu_daoju;
	//背包数量
	public long jilu_beibao_shuliang;
	//背包编号
	public long[] jilu_beibao;
	
	//行迹
	public long jilu_xingyu;
	
	
	public long jilu_jinbi;		//金币
	
	public long jilu_wancheng_guanka_id;
	//等级
	public long[] jilu_juese_dengji;
	//额外天赋
	public long[] jilu_juese_ewai_tianfu;
	
	
	public long[] jilu_juese_tianfu_0;
	public long[] jilu_juese_tianfu_1;
	public long[] jilu_juese_tianfu_2;
	
	
	
	public string xinshuju;
	
	private string duqu_neirong;
	
	
	
	public jilu_jiaoben_bk ()
	{
	}
	
	
	//记录表清零
	public virtual void dangqianjilu_chushihua()
	{
		// Sets every slot to 10^18, which encodes the value 0 and keeps the 19-digit width used
		// when parsing.
		for(int i = 0 ; i < jiluchangdu ; i ++)
		{
			dangqianjilu[i] = 1000000000000000000;
		}
	}
	
	
	//新数据
	public virtual void  xin_shuju()
	{
		//版本
		youxibanben = 0;
		//记录版本
		jilubanben = 0;
		
		//音量
		jilu_yinliang = 4;
		//语言ID
		jilu_yuyanid = 5;
		//背景关闭
		jilu_bgm_guanbi = 1;
		//怪物语音
		jilu_guaiwuyuyin_guanbi = 1;
		
		//装备数量
		jilu_zhuangbei_shuliang = 0;
		//道具数量
		jilu_daoju_shuliang = 0;
		
		// Loop bounds of 6, 48 and 4 must stay equal to the array sizes chosen in Main, which also
		// has to run first or these arrays are null.
		for(int i = 0 ; i < 6 ; i ++)
		{
			jilu_zhuangbei[i] = 0;
			jilu_daoju[i] = 0;
		}
		
		//背包数量
		jilu_beibao_shuliang = 0;
		for(int i = 0 ; i < 48 ; i ++)
		{
			jilu_beibao[i] = 0;
		}
		
		//行迹
		jilu_xingyu = 0;
		//金币
		jilu_jinbi = 0;
		//通关关卡ID
		jilu_wancheng_guanka_id = 0;
		//角色
		for(int i = 0 ;i < 4 ; i ++)
		{
			jilu_juese_dengji[i] = 0;
			//额外天赋
			jilu_juese_ewai_tianfu[i] = 0;
			
			
			jilu_juese_tianfu_0[i] = 0;
			jilu_juese_tianfu_1[i] = 0;
			jilu_juese_tianfu_2[i] = 0;
		}
		
	}
	
	
	
	
	
	
	/// <summary>
	/// Clearing first means only the slots assigned below carry data: 0, 1, 3, 4, 8, 9, 12, 13, 14,
	/// 20, then 200-205 for equipment, 300-305 for items and 400-447 for the bag.
	/// </summary>
	public virtual void baocun()
	{
		
		//记录表清零
		dangqianjilu_chushihua();
		
		//赋值
		//版本
		dangqianjilu[0 ] = dangqianjilu[0 ] +youxibanben;
		//记录版本
		dangqianjilu[1 ] = dangqianjilu[1 ]  + jilubanben;
		//音量
		dangqianjilu[3 ] = dangqianjilu[3 ]  + jilu_yinliang;
		//语言ID
		dangqianjilu[4 ] = dangqianjilu[4 ]  + jilu_yuyanid;
		//背景关闭
		dangqianjilu[8 ] = dangqianjilu[8 ]  +jilu_bgm_guanbi;
		//怪物语音
		dangqianjilu[9 ] = dangqianjilu[9 ] + jilu_guaiwuyuyin_guanbi;
		//装备数量
		dangqianjilu[12 ] = dangqianjilu[12 ] + jilu_zhuangbei_shuliang;
		//道具数量
		dangqianjilu[13 ] = dangqianjilu[13 ] + jilu_daoju_shuliang;
		//背包数量
		dangqianjilu[14 ] = dangqianjilu[14 ] + jilu_beibao_shuliang;
		//装备
		for(int i = 0 ; i < 6 ; i ++)
		{
			
			// Zero leaves the slot at 10^18; a nonzero id replaces the slot outright, so ids are
			// expected already as 19-digit values such as 1000000000000000042, which duqu loads
			// back unchanged.
			if(jilu_zhuangbei[i] == 0)
			{
				dangqianjilu[200 + i] = dangqianjilu[200 + i] + jilu_zhuangbei[i];
			}
			else
			{
				dangqianjilu[200 + i] = jilu_zhuangbei[i];
			}
			
			
		}
		//道具数量
		for(int i = 0 ; i < 6 ; i ++)
		{
			dangqianjilu[300 + i] = dangqianjilu[300 + i] + jilu_daoju[i];
		}
		
		//背包
		for(int i = 0 ; i < 48 ; i ++)
		{
			if((jilu_beibao[i]/1000000000000000000) > 10)
			{
				dangqianjilu[400 + i] = jilu_beibao[i];
			}
			else
			{
				dangqianjilu[400 + i] = dangqianjilu[400 + i] + jilu_beibao[i];
			}
			
		}
		
		//行迹
		dangqianjilu[20] = dangqianjilu[20] + jilu_xingyu;
		
		
		//生成数据
		baocun_shenchengshuju();
		
		
		// Append false truncates the file, so each save replaces the previous one completely.
		sw = new StreamWriter(path, false);
		sw.Flush();
		sw.Write (baocun_shuju);
		sw.Close();
		
		
	}
	
	
	public virtual void baocun_shenchengshuju()
	{
		
		//初始化
		baocun_shuju = "";
		
		
		//临时变量
		string bendi = null;
		//每组的数量
		int zushu = 80;
		//分组的数量
		int fenzushuliang = jiluchangdu/ zushu;
		
		
		// 6000/80 is 75 groups, covering all 6000 slots; at 19 digits each the text is 114000
		// characters, matching the length test in duqu.
		for(int i = 0 ; i < fenzushuliang ; i ++)
		{
			bendi = "";
			for(int j = 0 ; j < zushu ; j ++)
			{
				bendi = bendi + dangqianjilu[i * zushu + j];
			}
			
			baocun_shuju = baocun_shuju + bendi ;
		}
		
	}
	
	
	
	
	public virtual void duqu(string path)
	{
		// Uses the path passed in rather than the path field.
		duqu_neirong = File.ReadAllText (path) ;
		
		//判断是否为空
		int bendizfc = jiluchangdu*19;
		// Anything under 114000 characters, an empty file for example, is swapped for the xin.cun
		// template read in Main before parsing.
		if (duqu_neirong.Length < bendizfc) 
		{
			duqu_neirong = xinshuju;
		}
		
		//解析数据
		for(int i = 0 ; i < jiluchangdu ; i ++)
		{
			//截取字段
			dangqianjilu[i] = long.Parse(duqu_neirong.Substring(i*19, 19));
		}        
		
		//赋值
		youxibanben = dangqianjilu[0]-1000000000000000000;				//游戏版本
		
		jilubanben = dangqianjilu[1]-1000000000000000000;				//记录版本
		
		
		//音量
		jilu_yinliang = dangqianjilu[3]-1000000000000000000;
		//语言ID
		jilu_yuyanid = dangqianjilu[4]-1000000000000000000;
		//背景
		jilu_bgm_guanbi = dangqianjilu[8]-1000000000000000000;
		//怪物语音
		jilu_guaiwuyuyin_guanbi = dangqianjilu[9]-1000000000000000000;
		
		//装备装备数量
		jilu_zhuangbei_shuliang = dangqianjilu[12] - 1000000000000000000;
		//道具数量
		jilu_daoju_shuliang = dangqianjilu[13]- 1000000000000000000;
		//背包数量
		jilu_beibao_shuliang = dangqianjilu[14]- 1000000000000000000;
		
		//装备
		for(int i = 0 ; i < 6 ; i ++)
		{
			// Only a slot greater than 10^18 is taken as an id and kept raw; 10^18 itself, the
			// empty marker, and smaller values give 0.
			if((dangqianjilu[200+i]-1000000000000000000) > 0)
			{
				jilu_zhuangbei[i] = dangqianjilu[200 + i];
			}
			else
			{
				jilu_zhuangbei[i] = 0;
			}
		}
		//道具数量
		for(int i = 0 ; i < 6 ; i ++)
		{
			// Item slots are decoded by removing the offset: 1000000000000000002 becomes 2.
			jilu_daoju[i] = dangqianjilu[300 + i] -1000000000000000000;
		}
		//背包
		for(int i = 0 ; i < 48 ; i ++)
		{
			if((dangqianjilu[400 + i]/1000000000000000000) > 10)
			{
				jilu_beibao[i] = dangqianjilu[400 + i];
			}
			else
			{
				jilu_beibao[i] = dangqianjilu[400 + i] -1000000000000000000;
			}
		}
		//行迹
		jilu_xingyu = dangqianjilu[20]-1000000000000000000;
		
	}
	
	
	public virtual void congyouxizhongduqu()
	{
		// Depends on youxi being resolved in Main; these values overwrite those from duqu or
		// xin_shuju.
		jilu_yinliang = youxi.yinliang;
		jilu_yuyanid = youxi.yuyanid;
		
		//装备
		//数量
		jilu_zhuangbei_shuliang = youxi.zhuangbei.dangqian_zhuangbei_shuliang;
		jilu_daoju_shuliang = youxi.zhuangbei.dangqian_daoju_shuliang;
		jilu_beibao_shuliang = youxi.zhuangbei.dangqian_beibao_shuliang;
		//编号
		for(int i = 0 ; i < 6 ; i ++)
		{
			jilu_zhuangbei[i] = youxi.zhuangbei.zhuangbei_id[i];
			
			jilu_daoju[i] = youxi.zhuangbei.daoju_id[i];
		}
		for(int i = 0 ; i <  48; i ++)
		{
			jilu_beibao[i] = youxi.zhuangbei.beibao_id[i];
		}
		
		// Saving straight away writes the copied state to disk in the same call.
		baocun();
	}
	
	
	
	
	
	public virtual void Main()
	{
		
		// The string overload of GetComponent returns a Component, hence the cast to reach
		// youxi_jiaoben members.
		youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
		
		//游戏保存储的路径
		path = Application.persistentDataPath+"//"+"jl.cun";
		
		// 6000 divides evenly by the 80-entry groups used when saving, so no slot is dropped.
		jiluchangdu = 6000;	//记录表长度
		
		//记录表
		dangqianjilu = new long[jiluchangdu];  
		
		//记录表清零
		dangqianjilu_chushihua();
		
		
		jilu_zhuangbei = new long[6];
		jilu_daoju = new long[6];
		jilu_beibao = new long[48];
		
		
		//角色
		jilu_juese_dengji = new long[4];
		jilu_juese_ewai_tianfu = new long[4];
		jilu_juese_tianfu_0 = new long[4];
		jilu_juese_tianfu_1 = new long[4];
		jilu_juese_tianfu_2 = new long[4];
		
		//新数据
		xin_shuju();
		
		//读取文件
		wenjianliu = new FileInfo(path);
		
		
		// Loaded from Application.dataPath, separate from the persistent folder that holds the
		// save.
		xinshuju = File.ReadAllText (Application.dataPath+"//"+"xin.cun");
		
	}
}
