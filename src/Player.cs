/*
 * Drives the runner's character in a lane game. FixedUpdate moves it upward while GameStrat is
 * set. Update turns the A/D keys or on-screen button flags into sideways moves between fixed X
 * lanes: four lanes unless Mode is 2, which uses three. StartButton reads the saved mode from
 * PlayerPrefs, shares it with UnderManager and UIManager, sets GameStrat and calls SetUpRun to
 * place the character and pick its sprite. Each running frame, Update adds elapsed time to the
 * score, eases the shown gold toward the real total and refreshes the label with a height-based
 * difficulty. Once IsDie is set, Update banks the gold, saves per-mode high scores, shows the end
 * screen and clears GameStrat.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
	public bool GameStrat;
	/// <summary>
	/// A lane change needs ProTime to have reached TimeMove. Start sets them to 1 and 0.1, and
	/// ProTime only grows in this class.
	/// </summary>
	private float ProTime;
	private float TimeMove;
	/// <summary>
	/// Current lane index, from 1 on the left. Start sets 3 (X 0.5 of the four-lane layout), and
	/// SetUpRun sets 2 for mode 2 (X 0).
	/// </summary>
	private float UnderNumber;
	public bool LeftMove;
	/// <summary>
	/// Target of the current sideways move. Its y is copied from the character's height on every
	/// frame a move runs.
	/// </summary>
	private Vector3 Lset;
	public bool RightMove;
	public float ATK;
	public float MoveSpeed = 4;
	public float QSpeed = 10;
	public bool IsDie;
	public AudioSource BGM;
	private float BGmusic;
	public AudioSource MoveS;

	/// <summary>
	/// Set by LBON and RBON from UI buttons, and cleared once Update handles them, so each tap acts
	/// like one key press.
	/// </summary>
	private bool LB;
	private bool RB;
	/// <summary>
	/// GoldNumber is the count on screen and eases toward _GoldNumber, which holds the real total.
	/// </summary>
	public float GoldNumber;
	public float _GoldNumber;
	private string GText;
	public bool IsHit;

	public float Mode;
	float FrameCount = 0f;
	float FrameTime = 0f;
	/// <summary>
	/// Seconds the current run has lasted. The final score is built from this value.
	/// </summary>
	public float Fenshu;
	private string DifficultyText;
	void Start()
	{
		IsDie = false;
		IsHit = false;
		GoldNumber = 0f;
		_GoldNumber = 0f;
		GText = GoldNumber.ToString("f0");
		LB = false;
		RB = false;
		ProTime = 1f;
		BGmusic = 1;
		ATK = 100f;
		TimeMove = 0.1f;
		UnderNumber = 3;
		LeftMove = false;
		Lset = new Vector3(transform.position.x, transform.position.y, transform.position.z);
	}
	public Sprite J1;
	public Sprite J2;
	public Sprite J3;
	public Sprite J4;
	public Sprite J5;
	public Sprite J6;
	public Sprite J7;
	public Sprite J8;
	public Sprite J9;

	void Update()
	{
		// Exact heights 100, 300, 700 and 1000 match none of these ranges, so DifficultyText keeps
		// the previous frame's label there.
		if (transform.position.y < 100)
		{
			DifficultyText = "难度：1";
		}
		if (transform.position.y > 100 && transform.position.y < 300)
		{
			DifficultyText = "难度：2";
		}
		if (transform.position.y > 300 && transform.position.y < 700)
		{
			DifficultyText = "难度：3";
		}
		if (transform.position.y > 700 && transform.position.y < 1000)
		{
			DifficultyText = "难度：4";
		}
		if (transform.position.y > 1000)
		{
			DifficultyText = "难度：Max";
		}



		if (GameStrat)
		{
			Fenshu += Time.deltaTime;
			if (IsHit)
			{
				IsDie = true;
			}

			if (GoldNumber != _GoldNumber)
			{
				GText = GoldNumber.ToString("f0");

				// GText is taken before the lerp below, so the label shows the value from the
				// start of this frame.
				GameObject.Find("GoldNumberText").GetComponent<Text>().text = GText + "\r\n" + DifficultyText;

				// Moves a fraction deltaTime of the remaining gap each frame. Example: from 0
				// toward 10 with deltaTime 0.02 gives 0.2. The snap below ends the approach once
				// the gap is within 0.1.
				GoldNumber = Mathf.Lerp(GoldNumber, _GoldNumber, 1.0f * Time.deltaTime);
				if (Mathf.Abs(_GoldNumber - GoldNumber) <= 0.1)
				{
					GoldNumber = _GoldNumber;
				}
			}


			// Runs on every running frame, so this padded layout with a blank line is the text
			// that stays on screen.
			GameObject.Find("GoldNumberText").GetComponent<Text>().text = "      " + GText + "\r\n" + "\r\n" + DifficultyText;

			if (IsDie)
			{
				// Gold is banked from _GoldNumber, the real total, not the shown count still easing toward it.
				GameObject.Find("Canvas").GetComponent<UIManager>().GoldT = GameObject.Find("Canvas").GetComponent<UIManager>().GoldT + (int)_GoldNumber;
				PlayerPrefs.SetFloat("gold", GameObject.Find("Canvas").GetComponent<UIManager>().GoldT);
				PlayerPrefs.Save();
				GameObject.Find("Die").GetComponent<Image>().enabled = true;
				GameObject.Find("FENSHU").GetComponent<Text>().enabled = true;
				// The cast binds to Fenshu before the multiply. Example: 12.9 seconds becomes 12,
				// so the score is 60.
				int score = (int)Fenshu * 5;
				GameObject.Find("FENSHU").GetComponent<Text>().text = "分数：" + score;
				if (Mode == 1 && score > PlayerPrefs.GetInt("ZUIGAOFEN1"))
				{
					PlayerPrefs.SetInt("ZUIGAOFEN1", score);
					PlayerPrefs.Save();
				}
				if (Mode == 2 && score > PlayerPrefs.GetInt("ZUIGAOFEN2"))
				{
					PlayerPrefs.SetInt("ZUIGAOFEN2", score);
					PlayerPrefs.Save();
				}
				if (Mode == 3 && score > PlayerPrefs.GetInt("ZUIGAOFEN3"))
				{
					PlayerPrefs.SetInt("ZUIGAOFEN3", score);
					PlayerPrefs.Save();
				}
				print("a="+ score);
				print("最高分=" + PlayerPrefs.GetInt("ZUIGAOFEN1"));
				GameObject.Find("ZENGJIAJINBI").GetComponent<Text>().enabled = true;
				GameObject.Find("ZENGJIAJINBI").GetComponent<Text>().text = "金币+" + _GoldNumber.ToString("f0");
				GameObject.Find("FANHUI").GetComponent<Image>().enabled = true;
				GameObject.Find("CHONGLAI").GetComponent<Image>().enabled = true;
				BGM.Stop();
			}

			// Counts frames in the current window and resets both values once more than one second
			// has built up.
			FrameCount++;
			FrameTime = FrameTime + Time.deltaTime;
			if (FrameTime > 1)
			{
				FrameCount = 0;
				FrameTime = 0;
			}


			ProTime += Time.deltaTime;
			if (GameStrat)
			{
				// BGmusic starts at 1 and is set to 3 after the first Play, so the music starts
				// once per run instead of restarting every frame.
				if (BGmusic == 1)
				{
					BGM.Play();
					BGmusic = 3;
				}


				// Any mode other than 2 uses four lanes at X -1.5, -0.5, 0.5 and 1.5, numbered 1
				// to 4.
				if (Mode != 2)
				{
					if (Input.GetKeyDown(KeyCode.A) || LB)
					{
						if (ProTime >= TimeMove)
						{
							// The checks go from lane 1 upward and each one lowers the lane
							// number, so a lowered value is never matched again. One press moves
							// exactly one lane. In lane 1 the target is the current spot, so no
							// move flag is set, but the sound still plays.
							if (UnderNumber == 1)
							{
								Lset = new Vector3(transform.position.x, transform.position.y, transform.position.z);
							}
							if (UnderNumber == 2)
							{
								Lset = new Vector3(-1.5f, transform.position.y, transform.position.z);
								UnderNumber = 1;
							}
							if (UnderNumber == 3)
							{
								Lset = new Vector3(-0.5f, transform.position.y, transform.position.z);
								UnderNumber = 2;
							}
							if (UnderNumber == 4)
							{
								Lset = new Vector3(0.5f, transform.position.y, transform.position.z);
								UnderNumber = 3;
							}

							if (Vector3.Distance(transform.position, Lset) > 0.001f)
							{
								LeftMove = true;
							}
							MoveS.Play();
						}
						LB = false;
					}
					if (LeftMove)
					{
						// Keeps the target at the current height, so MoveTowards only slides
						// sideways while FixedUpdate climbs. A stale y would pull the character
						// back down.
						Lset.y = transform.position.y;
						gameObject.transform.localPosition = Vector3.MoveTowards(gameObject.transform.localPosition, Lset, QSpeed * Time.deltaTime);
					}
					if (Input.GetKeyDown(KeyCode.D) || RB)
					{
						if (ProTime >= TimeMove)
						{
							// Each step raises the lane number, so else-if is needed here to keep
							// one press from running through every lane.
							if (UnderNumber == 1)
							{
								Lset = new Vector3(-0.5f, transform.position.y, transform.position.z);
								UnderNumber = 2;
							}
							else if (UnderNumber == 2)
							{
								Lset = new Vector3(0.5f, transform.position.y, transform.position.z);
								UnderNumber = 3;
							}
							else if (UnderNumber == 3)
							{
								Lset = new Vector3(1.5f, transform.position.y, transform.position.z);
								UnderNumber = 4;
							}
							else if (UnderNumber == 4)
							{
								// Lane 4 is the rightmost lane and keeps its target at 1.5.
								Lset = new Vector3(1.5f, transform.position.y, transform.position.z);
								UnderNumber = 4;
							}

							if (Vector3.Distance(transform.position, Lset) > 0.001f)
							{
								RightMove = true;
							}
							MoveS.Play();
						}
						RB = false;
					}
					if (RightMove)
					{
						Lset.y = transform.position.y;
						gameObject.transform.localPosition = Vector3.MoveTowards(gameObject.transform.localPosition, Lset, QSpeed * Time.deltaTime);
					}
				}
				if (Mode == 2)
				{
					// Mode 2 uses three lanes at X -1.5, 0 and 1.5, numbered 1 to 3.
					if (Input.GetKeyDown(KeyCode.A) || LB)
					{
						if (ProTime >= TimeMove)
						{
							if (UnderNumber == 1)
							{
								Lset = new Vector3(transform.position.x, transform.position.y, transform.position.z);
							}
							if (UnderNumber == 2)
							{
								Lset = new Vector3(-1.5f, transform.position.y, transform.position.z);
								UnderNumber = 1;
							}
							if (UnderNumber == 3)
							{
								Lset = new Vector3(0, transform.position.y, transform.position.z);
								UnderNumber = 2;
							}

							if (Vector3.Distance(transform.position, Lset) > 0.001f)
							{
								LeftMove = true;
							}
							MoveS.Play();
						}
						LB = false;
					}
					if (LeftMove)
					{
						Lset.y = transform.position.y;
						gameObject.transform.localPosition = Vector3.MoveTowards(gameObject.transform.localPosition, Lset, QSpeed * Time.deltaTime);
					}
					if (Input.GetKeyDown(KeyCode.D) || RB)
					{
						if (ProTime >= TimeMove)
						{
							if (UnderNumber == 1)
							{
								Lset = new Vector3(0, transform.position.y, transform.position.z);
								UnderNumber = 2;
							}
							else if (UnderNumber == 2)
							{
								Lset = new Vector3(1.5f, transform.position.y, transform.position.z);
								UnderNumber = 3;
							}
							else if (UnderNumber == 3)
							{
								// Lane 3 is the right edge here, so the target is the current spot
								// and the distance check below does not start a move.
								Lset = new Vector3(transform.position.x, transform.position.y, transform.position.z);
							}

							if (Vector3.Distance(transform.position, Lset) > 0.001f)
							{
								RightMove = true;
							}
							MoveS.Play();
						}
						RB = false;
					}
					if (RightMove)
					{
						Lset.y = transform.position.y;
						gameObject.transform.localPosition = Vector3.MoveTowards(gameObject.transform.localPosition, Lset, QSpeed * Time.deltaTime);
					}
				}
			}
		}


		// Clearing GameStrat stops the running block, so the banking and high-score step runs in
		// just one frame per death.
		if (IsDie)
		{
			GameStrat = false;
		}
	}
	private void FixedUpdate()
	{
		if (GameStrat)
		{
			// Inside FixedUpdate, Time.deltaTime returns the fixed step, so the climb is MoveSpeed
			// units per second.
			transform.Translate(Vector3.up * MoveSpeed * Time.deltaTime);
		}
	}

	public void LBON()
	{
		LB = true;
	}
	public void RBON()
	{
		RB = true;
	}
	public void StartButton()
	{
		GameObject.Find("Canvas").GetComponent<UIManager>().KOUJIANWAIGUAN();
		print("游戏开始按钮");
		// Mode must be read before SetUpRun, which chooses the lane layout from it.
		Mode = PlayerPrefs.GetFloat("MOSHI");
		GameObject.Find("UnderManager").GetComponent<UnderManager>().Mode = PlayerPrefs.GetFloat("MOSHI");
		GameObject.Find("Canvas").GetComponent<UIManager>().Mode = PlayerPrefs.GetFloat("MOSHI");
		// STF is set alongside GameStrat when the run starts.
		GameObject.Find("UnderManager").GetComponent<UnderManager>().STF = true;
		GameStrat = true;
		GameObject.Find("Start").GetComponent<Image>().enabled = false;
		GameObject.Find("FANHUIZHUYE").GetComponent<Image>().enabled = false;
		SetUpRun();
	}
	private void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.tag == "Enemy")
		{
			// The DUN sprite being visible acts as a shield: an Enemy touched while it is shown
			// does not kill the character.
			if (!GameObject.Find("DUN").GetComponent<SpriteRenderer>().enabled)
			{
				IsDie = true;
			}
		}
	}
	void SetUpRun()
	{
		print("s");
		GameObject.Find("Mode").GetComponent<ModeManager>().Mode = PlayerPrefs.GetFloat("MOSHI");
		// The level music from UIManager replaces whatever BGM was set before, ahead of the first
		// Play in Update.
		BGM = GameObject.Find("Canvas").GetComponent<UIManager>().GUANQIABGM;
		if (Mode != 2)
		{

			transform.position = new Vector3(0.5f, transform.position.y, transform.position.z);
		}
		if (Mode == 2)
		{
			transform.position = new Vector3(0f, transform.position.y, transform.position.z);
		}
		if (Mode == 2)
		{
			UnderNumber = 2;
		}
		// Saved values 1 to 9 choose J1 to J9. Any other value leaves the sprite the object
		// already has.
		print(PlayerPrefs.GetInt("JUESEWAIGUAN"));
		//初始角色外观
		if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 1)
		{
			print(1);
			GetComponent<SpriteRenderer>().sprite = J1;
		}
		if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 2)
		{
			print(2);
			GetComponent<SpriteRenderer>().sprite = J2;
		}
		if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 3)
		{
			GetComponent<SpriteRenderer>().sprite = J3;
		}
		if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 4)
		{
			GetComponent<SpriteRenderer>().sprite = J4;
		}
		if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 5)
		{
			GetComponent<SpriteRenderer>().sprite = J5;
		}
		if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 6)
		{
			GetComponent<SpriteRenderer>().sprite = J6;
		}
		if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 7)
		{
			GetComponent<SpriteRenderer>().sprite = J7;
		}
		if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 8)
		{
			GetComponent<SpriteRenderer>().sprite = J8;
		}
		if (PlayerPrefs.GetInt("JUESEWAIGUAN") == 9)
		{
			GetComponent<SpriteRenderer>().sprite = J9;
		}
	}
}
