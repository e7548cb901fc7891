/*
 * Hands the loading screen a random tip from its list (set in the inspector).
 */
using UnityEngine;

public class TriviaManager : Singleton<TriviaManager> {
	public Trivia[] trivia = {
		new Trivia { type = "TIP", text = "Swipe faster to kick the ball harder." },
		new Trivia { type = "TIP", text = "Each match has three balls to earn. Earn them to open the next stage." },
		new Trivia { type = "TIP", text = "A mulligan lets you take a missed shot again, once per match." },
		new Trivia { type = "TIP", text = "Tickets enter you in the prize drawings." },
	};

	void Awake() {
		RegisterSingleton(this);
	}

	public Trivia GetTrivia() {
		return trivia.Length == 0 ? new Trivia() : trivia[Random.Range(0, trivia.Length)];
	}
}
