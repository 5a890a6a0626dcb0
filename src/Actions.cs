/*
 * Static delegate slots that other code assigns and invokes to show or hide menus and popups.
 */
using UnityEngine;

public class Actions 
{
	public static System.Action showButtonMenus_Action;
	public static System.Action hideButtonMenus_Action;
	
	public static System.Action showButtonPopup_Action;
	public static System.Action hideButtonPopup_Action;

	public static System.Action <bool> NeedToDisableGraphicsElements_Action;
}
