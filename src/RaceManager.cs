/*
 * Registers itself as Instance on Start and names each car in allCars: the first takes the saved
 * PlayerName, and each other car takes a random name from the controller's store, which is then
 * removed so it cannot be drawn again. Every car is appended to carOrder in allCars order.
 */
using System.Collections.Generic;
using UnityEngine;

public class RaceManager : MonoBehaviour 
{
	public PlaySceneController PlaySceneControllerIn;
	public static RaceManager Instance;

	public List<Car> allCars = new List<Car>();

	public List<Car> carOrder = new List<Car>();

	public void Start()
	{
		Instance = this;

		for(int i = 0; i < allCars.Count; i++)
		{
			if(i == 0)
			{
				allCars[i].AllPlayersNames = PlayerPrefs.GetString("PlayerName");
			}else{
				int temp = Random.Range(0, PlaySceneControllerIn.AllPlayersNamesStore.Count);
				allCars[i].AllPlayersNames = PlaySceneControllerIn.AllPlayersNamesStore[temp];
				PlaySceneControllerIn.AllPlayersNamesStore.RemoveAt(temp);
			}
			carOrder.Add(allCars[i]);
		}
	}
}
