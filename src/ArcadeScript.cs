/*
 * An empty component sits beside a plain data holder: three nested groups of integer values (max
 * RPS, max distance, distance), each group created with the holder.
 */
using UnityEngine;

public class ArcadeScript : MonoBehaviour {

}
public class Arcade 
{
	public Normal normal = new Normal();
	public Inverted inverted = new Inverted();
	public CoffeeMuch coffeeMuch = new CoffeeMuch();
	
	public class Normal
	{
		public int nMaxRPS;
		public int nMaxDistance;
		public int nDistance;
	}
	public class Inverted
	{
		public int iMaxRPS;
		public int iMaxDistance;
		public int iDistance;
	}
	public class CoffeeMuch
	{
		public int cMaxRPS;
		public int cMaxDistance;
		public int cDistance;
	}
}
