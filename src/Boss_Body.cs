/*
 * Relays damage and status effects that land on this object to Parent_Ob. Each one calls the
 * method of the same name there with the same argument, so the boss reacts as one unit.
 */
using UnityEngine;

public class Boss_Body : MonoBehaviour {
	/// <summary>
	/// Must be assigned before any message arrives, or each relay throws.
	/// </summary>
	public GameObject Parent_Ob;
	private void GetDamage(int getdam_)
	{
		// DontRequireReceiver means a parent with no matching method ignores the call silently.
		Parent_Ob.SendMessage("GetDamage", getdam_, SendMessageOptions.DontRequireReceiver);
	}
	private void Stun(float time_stun)
	{
		Parent_Ob.SendMessage("Stun", time_stun, SendMessageOptions.DontRequireReceiver);
	}
	private void Slow(float time_slow)
	{
		Parent_Ob.SendMessage("Slow", time_slow, SendMessageOptions.DontRequireReceiver);
	}
	private void Bloody(float time_bloody)
	{
		Parent_Ob.SendMessage("Bloody", time_bloody, SendMessageOptions.DontRequireReceiver);
	}
	private void KnockBack(float time_knockback)
	{
		Parent_Ob.SendMessage("KnockBack", time_knockback, SendMessageOptions.DontRequireReceiver);
	}
	private void Fire(float time_fire)
	{
		Parent_Ob.SendMessage("Fire", time_fire, SendMessageOptions.DontRequireReceiver);
	}
	private void Ice(float time_ice)
	{
		Parent_Ob.SendMessage("Ice", time_ice, SendMessageOptions.DontRequireReceiver);
	}
	private void Elect(float time_elect)
	{
		Parent_Ob.SendMessage("Elect", time_elect, SendMessageOptions.DontRequireReceiver);
	}
}
