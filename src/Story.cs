/// <summary>
/// Plain data holder with three groups of clear flag, best speed, retries and clear count, one per
/// difficulty.
/// </summary>
public class Story 
{
	public Easy easy = new Easy();
	public Basic basic = new Basic();
	public Tough tough = new Tough();
	
	public class Easy
	{
		public bool eCleared;
		public int eMaxRPS;
		public int eRetrys;
		public int eCCount;
	}
	public class Basic
	{
		public bool bCleared;
		public int bMaxRPS;
		public int bRetrys;
		public int bCCount;
	}
	public class Tough
	{
		public bool tCleared;
		public int tMaxRPS;
		public int tRetrys;
		public int tCCount;
	}
}
