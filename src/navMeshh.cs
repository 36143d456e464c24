/*
 * Steers every active Enemy-tagged object's NavMeshAgent toward this object each frame and ends
 * the game when one gets close. Enemies are looked up again on every Update, so spawned or removed
 * ones are picked up at once. Once an agent is within 36 units, it stops, the game-over panel
 * replaces the gameplay panel, and the score label shows Health.Score. The camera death animation
 * and leaderboard submission are guarded by isDyingAnimationPlayed, so they happen once after
 * Start.
 */
using UnityEngine;

public class navMeshh : MonoBehaviour
{
    public GameObject[] agent;
    private bool isDyingAnimationPlayed;
    public GameObject PlayerBlood;
    public GameObject GameOverPanel;
    public GameObject GamePlayPanel;
    public GameObject gameOverScore;

    void Start()
    {
        isDyingAnimationPlayed = false;
    }

    void Update()
    {
        agent = GameObject.FindGameObjectsWithTag("Enemy");
        if (agent != null)
        {
            ChaseEnemy();
        }
    }

    void ChaseEnemy()
    {
        foreach (GameObject enemy in agent)
        {
            // The agent sits on the enemy's parent, so each tagged object needs a parent
            // transform.
            NavMeshAgent navAgent = enemy.transform.parent.gameObject.GetComponent<NavMeshAgent>();
            if (navAgent != null && enemy.activeInHierarchy)
            {
                navAgent.destination = transform.position;
                float distance = Vector3.Distance(transform.position, navAgent.transform.position);
                // The distance is measured from this object to the agent's own transform, not to
                // the tagged child.
                if (distance <= 36f)
                {
                    navAgent.Stop(true);
                    if (!isDyingAnimationPlayed)
                    {
                        Camera.main.GetComponent<Animation>().Play("DyingCameraAnimation");
                        isDyingAnimationPlayed = true;
                        Social.ReportScore(Health.Score, "LEADERBOARD_ID", OnSubmitScore);
                    }
                    // These steps sit outside the once-only guard, so they repeat every frame an
                    // agent stays in range, and each frame spawns a blood object that is destroyed
                    // after 0.1 seconds.
                    GameOverPanel.SetActive(true);
                    GameObject blood = (GameObject)Instantiate(PlayerBlood, transform.position, transform.rotation);
                    Camera.main.GetComponent<RotateCamera>().enabled = false;
                    gameOverScore.GetComponent<UILabel>().text = "Score:" + Health.Score.ToString();
                    GamePlayPanel.SetActive(false);
                    Destroy(blood, 0.1f);
                }
            }
        }
    }

    /// <summary>
    /// Social.ReportScore calls this on completion, and the result is ignored.
    /// </summary>
    void OnSubmitScore(bool result)
    {
    }

    void showMyAchivements()
    {
    }
}
