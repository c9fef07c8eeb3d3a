/*
 * Runs the delete-save confirmation window. Each frame, Update rewrites the prompt in the current
 * language and raycasts left clicks from this window's camera. Clicking "shanchu_cundang" deletes
 * the save through youxi.jilu and quits, and clicking "quxiao" returns to the start menu. While
 * jilu.shanchu_zhong is set, the window does nothing.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class shanchu_cundang_chuangkou_jiaoben : MonoBehaviour
{
	public youxi_jiaoben youxi;
	
	public Camera cam;
	
	public RaycastHit hit;
	
	/// <summary>
	/// Finds a child by its path under this object and returns its TextMesh.
	/// </summary>
	public virtual TextMesh xiugai_wenzi(string a)
	{
		return (TextMesh)gameObject.transform.Find(a).GetComponent(typeof(TextMesh));
	}

	public virtual void chushihua()
	{
	}

	public virtual void shubiao_zhixing()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (Physics.Raycast(((Camera)cam.GetComponent(typeof(Camera))).ScreenPointToRay(Input.mousePosition), out hit, 1000))
			{
				var zichuan = hit.collider.name;
				if (zichuan == "shanchu_cundang")
				{
					// The save is deleted first, and then the application quits. This matches the
					// prompt, which says deleting requires a restart.
					youxi.jilu.shanchu();
					Application.Quit();
				}
				else
				{
					if (zichuan == "quxiao")
						youxi.uigongneng.zhixing("kaishicaidan");
				}
			}
		}
	}


	public virtual void Update()
	{
		if (youxi.jilu.shanchu_zhong)
			return;
		shubiao_zhixing();
		xianshi_tishi();
	}

	public virtual void xianshi_tishi()
	{
		// yuyanid values 0 to 4 each choose a prompt, and any other value leaves the text as it
		// was.
		switch (RuntimeServices.EqualityOperator(youxi.yuyanid, Convert.ToInt64(0)))
		{
		case true:
			xiugai_wenzi("shanchu_cundang_tishi").text = "是否删除存档?\n(删除存档需要重新启动游戏)";
			break;
		
		default:
		{
			if (youxi.yuyanid == 1L)
				xiugai_wenzi("shanchu_cundang_tishi").text = "Do you want to delete SAVE?\n(Game restart required to delete SAVE)";
			else
			{
				if (youxi.yuyanid == 2L)
					xiugai_wenzi("shanchu_cundang_tishi").text = "SAVEを削除するかどうか?\n(SAVEを削除するにはゲームを再起動する必要があります)";
				else
				{
					if (youxi.yuyanid == 3L)
						xiugai_wenzi("shanchu_cundang_tishi").text = "Удалить ли архив?\n(для удаления архивов Необходимо перезагрузить игру)";
					else
					{
						if (youxi.yuyanid == 4L)
							xiugai_wenzi("shanchu_cundang_tishi").text = "보관 파일 삭제 하 시 겠 습 니까?\n(보관 파일 을 삭제 하려 면 게임 을 다시 시작 해 야 합 니 다)";
					}
				}
			}
			break;
		}
		}
	}

	public virtual void Main()
	{
		// Both references are needed by Update, so Main must run first.
		youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
		cam = (Camera)transform.FindChild("Camera").GetComponent(typeof(Camera));
	}
}
