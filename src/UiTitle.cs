/*
 * On a left-mouse release, opens the menu if the EULA is accepted, otherwise the EULA screen.
 */
using UnityEngine;

public class UiTitle : UiInterface
{
	public override void Update ()
	{
		if(Input.GetMouseButtonUp(0))
		{
		    if(EULASetting.Accepted)
		    {
		        UiManager.SetState(UiManager.State.MENU);
		    }
		    else
		    {
		        UiManager.SetState(UiManager.State.EULA);
		    }
		}
		
		base.Update();
	}
}
