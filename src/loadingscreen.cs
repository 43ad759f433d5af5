using UnityEngine;

public class loadingscreen : MonoBehaviour
{
    public bool check;
    public float timer;
    // Use this for initialization
    void Start()
    {
        check = true;
        AdsManager.Instance.ShowStartApp();
        timer = 3f;
    }

    // Update is called once per frame
    void Update()
    {
        // After 3 seconds of scaled time, the next scene in build order loads.
        timer -= Time.deltaTime;
        if (timer <= 0f)
        {
            Application.LoadLevel(Application.loadedLevel + 1);
        }
    }
}
