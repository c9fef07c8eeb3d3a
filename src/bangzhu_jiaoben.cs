/*
 * Shows the word for "help" in the language picked by youxi.yuyanid on this object's TextMesh.
 * Main fetches the youxi component, and Update rewrites the text every frame, so a language change
 * shows up on the next frame without any other call.
 */
using System;
using UnityEngine;

[Serializable]
public class bangzhu_jiaoben : MonoBehaviour
{
	#region Fields
	public youxi_jiaoben youxi;
	#endregion/Fields

	#region MonoBehaviourss
	public virtual void Update()
	{
		// Ids 0 to 4 pick Chinese, English, Japanese, Russian and Korean. Any other yuyanid leaves
		// the text as it was. Each branch fetches the TextMesh again, so the object must carry
		// one.
		if (youxi.yuyanid == 0)
		{
			((UnityEngine.TextMesh)GetComponent(typeof(UnityEngine.TextMesh))).text = "帮助";
		}
		else
		{
			if (youxi.yuyanid == 1)
			{
				((UnityEngine.TextMesh)GetComponent(typeof(UnityEngine.TextMesh))).text = "Help";
			}
			else
			{
				if (youxi.yuyanid == 2)
				{
					((UnityEngine.TextMesh)GetComponent(typeof(UnityEngine.TextMesh))).text = "ヘルプ";
				}
				else
				{
					if (youxi.yuyanid == 3)
					{
						((UnityEngine.TextMesh)GetComponent(typeof(UnityEngine.TextMesh))).text = "помочь";
					}
					else
					{
						if (youxi.yuyanid == 4)
						{
							((UnityEngine.TextMesh)GetComponent(typeof(UnityEngine.TextMesh))).text = "도움";
						}
					}
				}
			}
		}
	}

	public virtual void Main()
	{
		youxi = ((youxi_jiaoben)UnityEngine.GameObject.Find("youxi").GetComponent("youxi_jiaoben"));
	}
	#endregion/MonoBehaviourss
}
