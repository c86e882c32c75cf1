using UnityEngine;

/// <summary>
/// Internal class with only an empty public constructor and no members.
/// </summary>
internal class q
{
	public q()
	{
	}
}
