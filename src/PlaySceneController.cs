using System.Collections.Generic;
using UnityEngine;

public class PlaySceneController : MonoBehaviour 
{
	// One name at least for each opponent car; RaceManager takes them out as it names the grid.
	public List<string> AllPlayersNamesStore = new List<string> { "Blaze", "Viper", "Nova", "Rex", "Storm", "Ace", "Kite", "Zed" };
}
