using UnityEngine;

public class PlatformerCharacter2D : MonoBehaviour
{
	private Animator anim;					// Reference to the player's animator component.
	public bool gameOver;					// This is like a public flag;
	private float speed;					// Speed variable for the sprite animator

	void Awake()
	{
		// Setting up references.
		anim = GetComponent<Animator>();
	}
	
	
	public void Move(float move)
	{
			// Only the horizontal velocity is set, so gravity keeps acting on y.
			rigidbody2D.velocity = new Vector2(move, rigidbody2D.velocity.y);	// Move the character

			speed = SpeedRegulatorScript.spdRegul.realRPS;						// Pass the speed to the animator, important this reads the real speed, so the sprite doesn't move fast or slow depending on your speed
			anim.SetFloat("Speed", speed);
	}
}
