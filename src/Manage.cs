/*
 * Runs a timed letter-pair game. Each round shows two letters, and the player answers with the
 * left button or the a key that they are not a successor pair, or with the right button or the d
 * key that they are. Pressing the play logo resets the score and calls Gener, which picks the
 * round's kind and clears isGen; the next Update sees the kind with isGen clear and builds the
 * pair. OnGUI runs the round: a correct answer adds a point and calls Gener again, while a wrong
 * answer or a timer below 0.8 calls Clean. Clean stores a new best under the PlayerPrefs key
 * TimBest and returns to the menu.
 */
using UnityEngine;

public class Manage : MonoBehaviour
{
/// <summary>
/// Copy of the time a round starts with, set in Gener.
/// </summary>
public float tima;
public int beginBanner;
public bool trua;
public bool start;
	public GUISkin gui;
	public GUISkin gui2;
	public GUISkin gui3;
	public Texture2D playLogo;
	public Texture2D truu;
	public Texture2D fall;
	/// <summary>
	/// tua marks a successor-pair round and fal marks a random-pair round; TrueOrFalse sets one of
	/// them, and Gener and Clean clear both.
	/// </summary>
	public bool tua = false;
	public bool fal = false;
	/// <summary>
	/// Set once the current round's pair is built, so Update builds it only once per round.
	/// </summary>
	public bool isGen = false ;
	public bool showUp = false;
	public string word1 = string.Empty ;
	public string word2 = string.Empty ;
	public int tf;
	/// <summary>
	/// diemSo is the current score and diemB the best. diemSo is not reset by Clean, so the menu
	/// can still show it as the last score.
	/// </summary>
	public int diemSo;
	public int diemB = 0;
	public float timer = 3 ;
	public bool startTim = false;
	/// <summary>
	/// Counts rounds left before the background colour changes again.
	/// </summary>
	public int tongColor = 2;

	public AudioSource sta;
	public AudioSource wro;
	public AudioSource cor;
	public AudioSource yay;

	public bool openSound = true;
	public Texture2D soundPlay;
	public Texture2D soundMute;
void Start()
{
	// GetInt returns 0 while no best score has been stored.
	diemB = PlayerPrefs.GetInt("TimBest");
}
void OnApplicationQuit()
{PlayerPrefs.SetInt("TimBest",diemB);}
	void Update()
	{
		if(!openSound)
		{
			AudioListener.volume = 0;
		}
		if(openSound)
		{
			AudioListener.volume = 1;
		}
		// Keeps the colour countdown from going below the value that triggers a change.
		if(tongColor < 0)
		{
			tongColor = 0 ;
		}
		if(startTim)
		{
			timer -= Time.deltaTime;

		}
		// On the menu the timer is held at 3, so it cannot run out before a round starts.
		if(!start)
		{
			timer = 3;
		}
		if(tua && !isGen)
		{
			GenWord1True();
			isGen = true ;
		}
		if(!tua && fal && !isGen)
		{
			GenWord1False();
			isGen = true ;
		}
		
	}

	void Gener()
	{
		ChangeColor();
		startTim = false;
		 // The division is integer division, so the time drops one second per 20 points. A score
		 // of 19 gives 4 and a score of 40 gives 2. A score of 60 gives 1, which the floor below
		 // raises to 2.
		 timer = 4 - diemSo / 20;
		if(timer < 2)
		{
			timer = 2f ;
		}
		tima = timer ;
		tua = false ;
		fal = false ;
		showUp = false ;
		// The round's kind must be chosen before isGen is cleared, because Update builds the pair
		// as soon as it sees a kind with isGen clear.
		TrueOrFalse();
		isGen = false ;
	}
	void TrueOrFalse()
	{		tf = Random.Range(0,4); 
			switch (tf) 
		{ 
		case 1 : tua = true; break;
		case 2 : fal = true; break;
		case 3 : fal = true; break;
		case 0 : tua = true; break;
		} 
	}

	void ChangeColor()
	{
		

		// The background changes when the count reaches 0 and the count is then set back to 2. So
		// after a change, two more Gener calls pass before the next one. Range(1,6) gives 1 to 5,
		// one case per colour.
		if(tongColor == 0)
		{
			switch(Random.Range(1,6))
		{
		case 1: camera.backgroundColor = (Color.cyan + Color.gray)/2 ;tongColor += 2; break;
		case 2: camera.backgroundColor = (Color.red + Color.gray)/2 ; tongColor += 2;break;
		case 3: camera.backgroundColor = (Color.blue + Color.gray)/2 ; tongColor += 2;break;
		case 4: camera.backgroundColor = (Color.gray + Color.black)/2 ;tongColor += 2; break;
		case 5: camera.backgroundColor = (Color.magenta + Color.gray)/3 ;tongColor += 2;break;
		}
		}
		else 
		{
			tongColor--;
		}

	}
	void OnGUI()
	{
		
		GUI.skin = gui;
		if(!start)
		{
			if(openSound &&GUI.Button(new Rect(Screen.width - 80 -5 -10,5,100,100),soundPlay))
					{
						openSound = false;
					}
					if(!openSound && GUI.Button(new Rect(Screen.width - 80 -5 -10,5,100,100),soundMute))
					{
							openSound = true;
					}
		if(GUI.Button(new Rect(Screen.width /2 -150 ,Screen.height /2 -150,300,300),playLogo))
			{
				sta.Play();
				diemSo = 0;
				start = true ;
				Gener();
	
		
			}
			// Shows the best and last scores under the Highscore | Lastscore heading.
			GUI.Label(new Rect(Screen.width /2 -85,Screen.height /2-210 ,300,300),diemB.ToString()+" : "+ diemSo.ToString());
		}
		GUI.skin = gui3;
			if(!start)
			{
				GUI.Label(new Rect(Screen.width /2 -85 ,Screen.height /2 -265,300,300),"Highscore  |  Lastscore" );
			}
		GUI.skin = gui2;
		 if(showUp)
		 {GUI.Label(new Rect(Screen.width/2-160 ,Screen.height/2-170,400,400),word1);
		 GUI.Label(new Rect(Screen.width/2-40 ,Screen.height/2-170,400,400),"->");
		 GUI.Label(new Rect(Screen.width/2+70 ,Screen.height/2-170,400,400),word2);}
		GUI.skin = gui;
		if(start)
		{
			// Play restarts the clip, so it is started again only once it has ended.
			if(diemSo > diemB && !yay.isPlaying)
			{
				yay.Play();
			}
			// Setting this each GUI pass restarts the countdown in Update after Gener has stopped
			// it.
			startTim = true;
			// The bar shrinks as the timer falls. With a screen width of 1000, the size is 1000 -
			// 250 + 100 = 850 at timer 4 and 100 at timer 1.
			GUI.HorizontalScrollbar(new Rect(1,10,Screen.width,10),0,Screen.width - Screen.width / timer + 100,0,Screen.width );
			if(timer < 0.8)
			{
				Clean();
				Debug.Log("Time Over");
			}
			GUI.Label(new Rect(Screen.width-75,15,100,100),string.Empty + diemSo.ToString());
			if(GUI.Button(new Rect(40,Screen.height - 260,220,220),fall))
			{
				
				// The fall button is the right answer only for a random-pair round, and the true
				// button below only for a successor-pair round.
				if(tua && !fal)
				{
					Debug.Log("You Lose");
					Clean();
				}
				if(!tua && fal)
				{cor.Play();
					Debug.Log("Cont");
					diemSo ++ ;
					Gener();
				}
				
			}
			if(GUI.Button(new Rect(Screen.width - 240,Screen.height - 260,220,220),truu))
			{
				if(fal && !tua)
				{
					Debug.Log("You Lose");
					Clean();
				}
				if(!fal && tua)
				{cor.Play();
					Debug.Log("Cont");
					diemSo ++ ;
					Gener();
				}
	}
			// The keys mirror the buttons: a acts as the fall button and d as the true button. A key
			// stays down for the whole frame, and OnGUI runs several times a frame, so it is judged
			// only while isGen is set: Gener clears it until the next Update builds the new pair.
			if(Input.GetKeyDown("a") && isGen){
				if(tua && !fal)
				{
					Debug.Log("You Lose");
					Clean();
				}
				if(!tua && fal)
				{
					Debug.Log("Cont");
					diemSo ++ ;
					Gener();
				}
			}
			if(Input.GetKeyDown("d") && isGen)
			{
				if(fal && !tua)
				{
					Debug.Log("You Lose");
					Clean();
				}
				if(!fal && tua)
				{
					Debug.Log("Cont");
					diemSo ++ ;
					Gener();
				}
			}
		}
		
	}
	void Clean()
	{
		beginBanner ++ ;
		// The best score is written and saved only when the finished score beats it.
		if(diemB < diemSo )
	{	
		PlayerPrefs.SetInt("TimBest",diemSo);
		diemB = PlayerPrefs.GetInt("TimBest");
		PlayerPrefs.SetInt("TimBest",diemB);
		PlayerPrefs.Save();}
		wro.Play();
		// Resets the colour countdown so a new game starts as a game start after Clean does.
		tongColor = 2;
		startTim = false;
		start = false ;
		tua = false ;
		fal = false;
		word1 = string.Empty ;
		word2 = string.Empty ;
		showUp = false ;
		isGen = false ;
	}
	void GenWord1True()
	{
		// Range(1,27) gives 1 to 26, and each value has a case, so word1 is set on every call.
		switch(Random.Range(1,27))
		{
			case 1 : word1 = "a";break;
			case 2 : word1 = "b";break;
			case 3 : word1 = "c";break;
			case 4 : word1 = "d";break;
			case 5 : word1 = "e";break;
			case 6 : word1 = "f";break;
			case 7 : word1 = "g";break;
			case 8 : word1 = "h";break;
			case 9 : word1 = "i";break;
			case 10 : word1 = "j";break;
			case 11 : word1 = "k";break;
			case 12 : word1 = "l";break;
			case 13 : word1 = "m";break;
			case 14 : word1 = "n";break;
			case 15 : word1 = "o";break;
			case 16 : word1 = "p";break;
			case 17 : word1 = "q";break;
			case 18 : word1 = "r";break;
			case 19 : word1 = "s";break;
			case 20 : word1 = "t";break;
			case 21 : word1 = "u";break;
			case 22 : word1 = "v";break;
			case 23 : word1 = "w";break;
			case 24 : word1 = "x";break;
			case 25 : word1 = "y";break;
			case 26 : word1 = "z";break;
		}
		GenWord2True();
	}
	void GenWord2True()
	{
		// Only one test matches, since word1 is not changed here. z wraps round to a.
		if(word1 == "a"){word2 = "b";}
		if(word1 == "b"){ word2 = "c";}
			if(word1 == "c"){ word2 = "d";}
				if(word1 == "d"){ word2 = "e";}
					if(word1 == "e"){ word2 = "f";}
						if(word1 == "f"){ word2 = "g";}
							if(word1 == "g"){ word2 = "h";}
								if(word1 == "h"){ word2 = "i";}
									if(word1 == "i"){ word2 = "j";}
										if(word1 == "j"){ word2 = "k";}
											if(word1 == "k"){ word2 = "l";}
												if(word1 == "l"){ word2 = "m";}
													if(word1 == "m"){ word2 = "n";}
														if(word1 == "n"){ word2 = "o";}
															if(word1 == "o"){ word2 = "p";}
																if(word1 == "p"){ word2 = "q";}
																	if(word1 == "q"){ word2 = "r";}
																		if(word1 == "r"){ word2 = "s";}
																			if(word1 == "s"){ word2 = "t";}
																				if(word1 == "t"){ word2 = "u";}
																					if(word1 == "u"){ word2 = "v";}
																						if(word1 == "v"){ word2 = "w";}
																							if(word1 == "w"){ word2 = "x";}
																								if(word1 == "x"){ word2 = "y";}
																									if(word1 == "y"){ word2 = "z";}
																										if(word1 == "z"){ word2 = "a";}
																
																	showUp = true ;
	}
	void GenWord1False()
	{
		switch(Random.Range(1,27))
		{
			case 1 : word1 = "a";break;
			case 2 : word1 = "b";break;
			case 3 : word1 = "c";break;
			case 4 : word1 = "d";break;
			case 5 : word1 = "e";break;
			case 6 : word1 = "f";break;
			case 7 : word1 = "g";break;
			case 8 : word1 = "h";break;
			case 9 : word1 = "i";break;
			case 10 : word1 = "j";break;
			case 11 : word1 = "k";break;
			case 12 : word1 = "l";break;
			case 13 : word1 = "m";break;
			case 14 : word1 = "n";break;
			case 15 : word1 = "o";break;
			case 16 : word1 = "p";break;
			case 17 : word1 = "q";break;
			case 18 : word1 = "r";break;
			case 19 : word1 = "s";break;
			case 20 : word1 = "t";break;
			case 21 : word1 = "u";break;
			case 22 : word1 = "v";break;
			case 23 : word1 = "w";break;
			case 24 : word1 = "x";break;
			case 25 : word1 = "y";break;
			case 26 : word1 = "z";break;
		}
		GenWord2False();
	}
	void GenWord2False()
	{
		switch(Random.Range(1,27))
		{
			case 1 : word2 = "a";break;
			case 2 : word2 = "b";break;
			case 3 : word2 = "c";break;
			case 4 : word2 = "d";break;
			case 5 : word2 = "e";break;
			case 6 : word2 = "f";break;
			case 7 : word2 = "g";break;
			case 8 : word2 = "h";break;
			case 9 : word2 = "i";break;
			case 10 : word2 = "j";break;
			case 11 : word2 = "k";break;
			case 12 : word2 = "l";break;
			case 13 : word2 = "m";break;
			case 14 : word2 = "n";break;
			case 15 : word2 = "o";break;
			case 16 : word2 = "p";break;
			case 17 : word2 = "q";break;
			case 18 : word2 = "r";break;
			case 19 : word2 = "s";break;
			case 20 : word2 = "t";break;
			case 21 : word2 = "u";break;
			case 22 : word2 = "v";break;
			case 23 : word2 = "w";break;
			case 24 : word2 = "x";break;
			case 25 : word2 = "y";break;
			case 26 : word2 = "z";break;
		}
		// When the pair is identical or is a successor pair, showUp stays false and no letters are
		// drawn for this round.
		if(word1 == word2){return;}
		// This compares character codes. For example, c followed by d gives 'd' == 'c' + 1, so the
		// pair counts as a successor pair; z followed by a is tested separately.
		if(word2[0] == word1[0] + 1 || word1 == "z" && word2 == "a"){return;}
		showUp = true ; 
	}
}
