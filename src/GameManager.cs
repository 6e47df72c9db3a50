/*
 * Runs the timed quiz round as a four-state machine driven from Update. Start picks muka or badan
 * at random and shows the quiz count, and StartGame shows the chosen figure and poses the first
 * quiz. Taps reach BodyPartClicked. A right answer enters a short wait before the next quiz, while
 * a wrong tap or a timeout enters game over. Game over stores scores in PlayerPrefs and loads the
 * result scene. One timer field counts down in play and up in the other states.
 */
using UnityEngine;

using GoogleMobileAds;
using GoogleMobileAds.Api;


public class GameManager : MonoBehaviour {

    public const int STATE_IDLE = 0;
    public const int STATE_PLAY = 1;
    public const int STATE_WAIT = 2;
    public const int STATE_GAMEOVER = 3;

    public GoogleAnalyticsV3 googleAnalytics;


    private int gameState;

    private int gameType;

    public GameObject muka;
    public GameObject badan;
	public GameObject sakitText;
	public GameObject namaPartText;
	public GameObject scoreText;
	public GameObject viaText;
	public GameObject disiniSprite;
	public GameObject quizCount;
	public GameObject timerBar;
	private float timer;
	private float timerDist;

	private QuizDatabase quizDatabase;
	private Quiz requiredPart;

	private int score;

	private Vector3 scaler = Vector3.one;

    public int GameState { get { return gameState; } }

	public float gameTime = 5;
	public float endGameTime = 3;
	public float gameOverTime = 0.5f;
	public float waitTime = 0.5f;

    void Start() {
        googleAnalytics.LogScreen("game screen");

		quizDatabase = new QuizDatabase ();
		gameState = STATE_IDLE;

        // Range with int arguments excludes 100, so 0 to 99 modulo 2 gives 0 or 1 with equal odds;
        // 0 shows muka, 1 shows badan.
        gameType = UnityEngine.Random.Range(0, 100);
        gameType = gameType % 2;

        muka.SetActive(false);
        badan.SetActive(false);

		quizCount.GetComponent<TextMesh> ().text = "ada " + quizDatabase.getQuizCount () + " pertanyaan lhoo";
		quizCount.SetActive (true);
		// With the defaults 5 and 3 this is 2 seconds, which Correct removes from gameTime in two
		// halves.
		timerDist = gameTime - endGameTime;
	}

	public void StartGame(){
		setQuiz ();
		changeState (STATE_PLAY);
		score = 0;


        if (gameType == 0){
            muka.SetActive(true);
            badan.SetActive(false);
        } 
		else if (gameType == 1){
            muka.SetActive(false);
            badan.SetActive(true);
        }

		quizCount.SetActive (false);
	}

	private void setQuiz(){


		requiredPart = quizDatabase.getRandomQuiz (gameType);

		sakitText.GetComponent<TextMesh> ().text = requiredPart.sakitName;
		viaText.GetComponent<TextMesh> ().text = "via " + requiredPart.creator;

		
	}

    /// <summary>
    /// Feedback appears for every tap, but scoring happens only in play, so taps before StartGame,
    /// during the wait or after game over change nothing.
    /// </summary>
    public void BodyPartClicked(string partName){
		namaPartText.GetComponent<InfoTextScript> ().Show (partName);
		disiniSprite.GetComponent<InfoTextScript> ().Show ();

		if (gameState == STATE_PLAY) {
			if(partName == requiredPart.partName){
				Correct();
			} else {
				Wrong();
			}
		}
	}

	private void Correct(){
		score++;

		changeState (STATE_WAIT);

		scoreText.GetComponent<TextMesh> ().text = score.ToString ();
		// Shortens the time per quiz in steps. With the defaults, gameTime goes from 5 to 4 at
		// score 5 and from 4 to 3 at score 10, then is set to endGameTime 3 at score 15. It takes
		// effect at the next change to play.
		if (score == 5) {
			gameTime-= timerDist/2;
		} else if (score == 10) {
			gameTime-= timerDist/2;
		} else if (score == 15) {
			gameTime = endGameTime;
		}

		SoundEffectsHelper.Instance.MakeCorrectSound();
		
	}

	private void Wrong(){
		changeState (STATE_GAMEOVER);
		
		SoundEffectsHelper.Instance.MakeWrongSound();
	}

	/// <summary>
	/// The timer is shared by all states: play counts it down from gameTime, while wait and game
	/// over count it up from 0.
	/// </summary>
	private void changeState(int newState){
		gameState = newState; // change state
		if (newState == STATE_PLAY) { // if new state is play, start timer
			timer =gameTime;
		} else {
			timer = 0; //if is not, stop timer
		}
	}

	// Update is called once per frame
	void Update () {
		
		switch (gameState) {
		case STATE_IDLE : //if idle;
			UpdateIdle();
			break;
		case STATE_PLAY :
			UpdatePlay();
			break;
		case STATE_WAIT :
			UpdateWait();
			break;
		case STATE_GAMEOVER :
			UpdateGameOver();
			break;
		}

	}

	void UpdateIdle(){

	}

	void UpdatePlay(){
		if (Input.GetKeyDown(KeyCode.Escape)) { 
			Application.LoadLevel("start");
   		 }

		// Checked before the decrement, so the round ends on the frame after the timer drops below
		// zero.
		if (timer < 0) {
			timer = 0;
			changeState (STATE_GAMEOVER); // if the time is up, game over
			SoundEffectsHelper.Instance.MakeWrongSound();
		}

		timer -= Time.deltaTime; //timer is going down
		// The bar's x scale is the remaining fraction of time, 1 when a quiz starts, shrinking
		// toward 0.
		scaler.Set (timer/gameTime, scaler.y, scaler.z); 
		timerBar.transform.localScale = scaler;

		
	}

	void UpdateWait(){
		// After waitTime seconds the next quiz is posed and the countdown restarts from the
		// current gameTime.
		if (timer > waitTime) {

			setQuiz ();
			changeState (STATE_PLAY);

		}
		timer += Time.deltaTime;
	}

	void UpdateGameOver(){
		 
		// After gameOverTime seconds, the stored best score (0 if none) is replaced when beaten.
		// Both scores are then saved before the result scene loads.
		if (timer > gameOverTime) {
            timer = 0;
            int bestScore = PlayerPrefs.GetInt("bestscore", 0);
            if(bestScore < score)
            {
                bestScore = score;
                googleAnalytics.LogEvent("GameOver", "best_score", "new best score", bestScore);
            }
			googleAnalytics.LogEvent("GameOver", "score", "player score", score);
            PlayerPrefs.SetInt("bestscore", bestScore);
			PlayerPrefs.SetInt("score", score);
			Application.LoadLevel("result");
		}
		
		timer += Time.deltaTime;
		

	}
}
