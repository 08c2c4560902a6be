// Stand-in for the DamageEffect asset (a sprite shader that blinks a hit object): nothing is drawn
// here, so a blink is only counted.
namespace DamageEffect
{
	public class DamageEffectScript : UnityEngine.MonoBehaviour
	{
		public int Blinks;

		public void Blink(float delay, float duration)
		{
			Blinks++;
		}
	}
}
