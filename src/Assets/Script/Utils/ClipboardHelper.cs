/*
 * Copies a string to the system clipboard through Unity's GUIUtility.systemCopyBuffer.
 */
using UnityEngine;

public class ClipboardHelper
{
	//拷贝文字到系统剪切板
	public  static void CopyToClipboard(string input)    
	{    
		GUIUtility.systemCopyBuffer = input; 
	}    
}
