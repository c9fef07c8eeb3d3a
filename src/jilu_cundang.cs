/*
 * Keeps a fixed number of long values in a text file under Unity's persistent data folder, written
 * back to back as decimal digits with no separators. chushihua_duqu must run first: it sets width,
 * count, defaults and path, and loads the file when its length fits; baocun and shanchu then
 * overwrite that path.
 */
using UnityEngine;

[System.Serializable]
public class jilu_cundang 
         : MonoBehaviour
{

	public string path;
	public int weishu;   //每个数字的位数
	public int shuliang; //数据的数量
	public long[] shuju; //数据数组
	public bool youcundang; //是否有存档

	public long chushi_canshu;


	public jilu_cundang ()
	{
	}


	public virtual void chushihua_duqu(string lujing,int weishu ,int shuliang)
	{

		this.weishu = weishu;
		this.shuliang = shuliang;

		shuju = new long[this.shuliang];

		youcundang = false;

		// The default is 2 followed by weishu-1 zeros, so it has exactly weishu digits: weishu 4
		// gives 20, 200, then 2000.
		chushi_canshu = 20;
		for(int i = 0;i< (weishu - 2);i ++)
		{
			chushi_canshu *= 10;
		}
		for(int i = 0;i< shuliang;i ++)
		{
			shuju[i] = chushi_canshu;
		}


		//路径
		path = Application.persistentDataPath + lujing;


		System.IO.FileInfo test = new System.IO.FileInfo(path);
		//文档是否存在
		if(test.Exists == false)
		{
			test.CreateText().Close();
		}
		else
		{

			string ziduan = null;
			//读取文件
			ziduan =System.IO.File.ReadAllText(path);

			//啥都没有
			if(ziduan.Length == (weishu * shuliang))
			{
				youcundang = true;
			}
			else
			{
				return;
			}


			//解析字段
			for(int i = 0; i < shuliang; i ++)
			{
				shuju[i] = long.Parse(ziduan.Substring(i * weishu , weishu));
			}

		}
	}





	//保存
	public virtual void baocun()
	{
		
		System.IO.StreamWriter sw = new System.IO.StreamWriter(path, false);
		sw.Flush();
		sw.Write (baocun_shenchengshuju());
		sw.Close();
	}


	//生成数据
	public virtual string baocun_shenchengshuju()
	{
		string denta = null;
		denta = "";

		string cundangneirong = null;

		//每组的数量
		int zushu = 20;
		//分组的数量
		int fenzushuliang = shuliang/ zushu;


		// Only whole groups of 20 are written: with shuliang 50, 50/20 is 2, so the last 10 values
		// are left out.
		for(int i = 0 ; i < fenzushuliang ; i ++)
		{
			cundangneirong = "";

			for(int j = 0 ; j < zushu ; j ++)
			{
				cundangneirong = cundangneirong + shuju[i * zushu + j];
			}

			denta = denta + cundangneirong ;
		}

		return denta;

}

	//删除存档
	public virtual void shanchu()
	{

		System.IO.StreamWriter sw = new System.IO.StreamWriter(path, false);
		sw.Flush();
		// A one-character file fails the length check in chushihua_duqu unless weishu*shuliang is
		// 1, so the next load keeps the defaults.
		sw.Write ("0");
		sw.Close();
	}


	public virtual void Main()
	{
	}
}
