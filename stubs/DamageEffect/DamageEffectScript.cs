// Stand-in for the DamageEffect asset (a sprite shader that blinks a hit object): nothing is drawn here.
namespace DamageEffect
{
	public class DamageEffectScript : UnityEngine.MonoBehaviour
	{
		public void Blink(float delay, float duration)
		{
		}
	}
}
