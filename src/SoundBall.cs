using UnityEngine;

public class SoundBall : MonoBehaviour
{
    public Line line;
    public SoundBallSpawner spawner;

    public void Init()
    {
        // The pool hands the ball out inactive, so it is shown here under the spawner's parent.
        transform.SetParent(spawner.soundBallParent);
        gameObject.SetActive(true);
    }
}
