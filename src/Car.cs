/*
 * Holds the driver name the race grid gives one car.
 */
using UnityEngine;

public class Car : MonoBehaviour 
{
	public string AllPlayersNames;
}
