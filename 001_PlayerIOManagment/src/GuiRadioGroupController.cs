using System.Collections.Generic;

/// <summary>
/// GuiRadioGroupController
/// This utility manages the radio groups in the game.
/// Radio buttons are toggles that can only be switched
/// on if all other radio buttons in the group are off.
/// </summary>
public static class GuiRadioGroupController
{
	# region Radio Groups
	
    private static Dictionary<string, List<GuiRadioButton>> _radioGroups = 
        						new Dictionary<string, List<GuiRadioButton>>();
	
    /// <summary>
    /// subscribe a radio button to a group.
    /// if the group does not exist then create it.
    /// </summary>
    /// <param name="groupName"></param>
    /// <param name="radio"></param>
    public static void Subscribe(string groupName, GuiRadioButton radio)
    {
        if (_radioGroups.ContainsKey(groupName))
        {
            _radioGroups[groupName].Add(radio);
        }
        else
        {
            List<GuiRadioButton> rg = new List<GuiRadioButton>();
            rg.Add(radio);
            _radioGroups.Add(groupName, rg);
        }
    }
    
    /// <summary>
    /// unsubscribe a radio button from its group.
    /// </summary>
    /// <param name="groupName"></param>
    /// <param name="radio"></param>
    public static void Unsubscribe(string groupName, GuiRadioButton radio)
    {
        if (_radioGroups.ContainsKey(groupName))
        {
            _radioGroups[groupName].Remove(radio);
        }
    }
    
    /// <summary>
    /// reset the group of radio controls to their default states.
    /// </summary>
    /// <param name="groupName"></param>
    public static void ResetGroupByName(string groupName)
    {
        if (_radioGroups.ContainsKey(groupName))
        {
            List<GuiRadioButton> radios = _radioGroups[groupName];
            foreach (GuiRadioButton rbl in radios)
            {
                DalvarenDebug.Log("Resetting: " + rbl.gameObject.name, 
                                DalvarenDebug.Priority.Low);
                rbl.ResetDefaults();
            }
        }
        else
        {
            DalvarenDebug.LogWarning("Radio group name does not exist in controller.", 
                                   DalvarenDebug.Priority.Low);
        }
    }
    
    public static void ResetAllRadioGroups()
    {
        foreach (List<GuiRadioButton> radios in _radioGroups.Values)
        {
            foreach (GuiRadioButton rb in radios)
            {
                rb.ResetDefaults();
            }
        }
    }
    
    #endregion
}
