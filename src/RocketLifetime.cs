/*
 * Destroys its object once it has existed for more than 0.75 seconds of scaled game time.
 */
using UnityEngine;

public class rocketLifetime : MonoBehaviour {

    private float lifeTime;

    void Update() {

        lifeTime += Time.deltaTime;

        if (lifeTime > 0.75f) {
            Destroy(gameObject);
        }
    }
}
