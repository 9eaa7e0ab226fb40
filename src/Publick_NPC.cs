/*
 * Runs a talking character's speech bubble in three languages. Start reads the saved language
 * index from PlayerPrefs, activates the matching one of three TextMesh labels, and starts a
 * dialogue loop for each flag it tests that is true. Each loop writes its Korean, English and
 * Japanese lines into the three labels, waits 3 seconds, starts a new copy of itself by name and
 * clears the shared Hit flag. Update turns the model by the player's x side and shows the bubble
 * only within a 3-unit box. OnTriggerEnter marks sword hits, plays a hit animation and restarts
 * two of the loops so their hit line shows at once.
 */
using UnityEngine;
using System.Collections;

public class Publick_NPC : MonoBehaviour {

	/// <summary>
	/// Inspector flags. Start tests them one by one and, for each true one it tests, starts the
	/// coroutine named after the flag with "_Speck" appended. If several are true, their loops all
	/// write the same three labels, and the last write in a frame wins.
	/// </summary>
	public bool NPC1;
	public bool NPC2;
	public bool NPC3;
	public bool NPC4;
	public bool NPC5;
	public bool NPC6;
	public bool NPC7;
	public bool NPC8;
	public bool NPC9;
	public bool NPC10;
	public bool NPC11;
	public bool NPC12;
	public bool NPC13;
	public bool NPC14;
	public bool NPC15;


	public bool NPC21;
	public bool NPC22;
	public bool NPC23;
	public bool NPC24;
	public bool NPC25;
	public bool NPC26;
	public bool NPC27;
	public bool NPC28;
	public bool NPC29;

	public bool NPC31;
	public bool NPC32;
	public bool NPC33;
	public bool NPC34;
	public bool NPC35;
	public bool NPC36;
	public bool NPC37;
	public bool NPC38;
	public bool NPC39;
	public bool NPC399;

	public bool NPC41;
	public bool NPC42;
	public bool NPC43;
	public bool NPC44;
	public bool NPC45;

	public bool NPC51;
	public bool NPC52;
	public bool NPC53;
	public bool NPC54;
	public bool NPC55;

	public bool NPC81;
	public bool NPC82;

	public bool NPC91;
	public bool NPC92;
	public bool NPC93;
	public bool NPC94;
	public bool NPC95;
	public bool NPC96;
	public bool NPC97;
	public bool NPC98;



	/// <summary>
	/// Hit is shared by every dialogue loop. A sword entering the trigger sets it true. Loops with
	/// a hit branch read it for the Korean label only. Each loop sets it false after its 3-second
	/// wait, including loops that never read it.
	/// </summary>
	public bool Hit;
	
	/// <summary>
	/// Only its position is read, in Update, both for turning the model and for the bubble range
	/// test.
	/// </summary>
	public GameObject Player;
	public Player_Ctrl PC;
	
	/// <summary>
	/// Judged by the text each receives, these are the Korean, English and Japanese labels. Start
	/// keeps one of them active, but every loop writes all three on each cycle whether or not they
	/// are visible.
	/// </summary>
	public TextMesh speck_in;
	public TextMesh E_speck_in;
	public TextMesh J_speck_in;
	
	/// <summary>
	/// Update compares this object's x/y position with the player's and overwrites its rotation
	/// every frame. It need not be the object this component sits on.
	/// </summary>
	public GameObject NPC;
	/// <summary>
	/// Update activates this bubble object only while both offsets to the player lie within 3
	/// units.
	/// </summary>
	public GameObject Speck;

	/// <summary>
	/// Receives the "Npc_Hit" trigger on each sword contact, so that name must match a trigger
	/// parameter in its controller.
	/// </summary>
	public Animator Ani;

	/// <summary>
	/// These are offsets from the player to NPC on x and y. They are public fields and are
	/// overwritten every Update.
	/// </summary>
	public float XX;
	public float YY;

	/// <summary>
	/// Holds the same x offset as XX, computed first, and is read only for the facing choice.
	/// </summary>
	public float XX1;

	/// <summary>
	/// 0 activates the Korean label, 1 the English one and 2 the Japanese one. The inspector value
	/// is used only as the fallback when PlayerPrefs holds no "Lang_Number" key.
	/// </summary>
	public int Lang_Number;




	/// <summary>
	/// Sets label visibility first and then starts the loops. StartCoroutine runs each loop up to
	/// its first wait straight away, so the labels already hold text by the end of Start.
	/// </summary>
	void Start () {
		// Passing the field itself as the default keeps the inspector value when nothing is saved.
		// For example, an inspector value of 1 with no saved key gives the English label.
		Lang_Number = PlayerPrefs.GetInt("Lang_Number",Lang_Number);

		// Exactly one label is activated for 0, 1 or 2. Any other value changes none of them,
		// which leaves whatever active states the scene already had.
		if (Lang_Number == 0)
		{
			speck_in.gameObject.SetActive(true);
			E_speck_in.gameObject.SetActive(false);
			J_speck_in.gameObject.SetActive(false);
		}
		
		if (Lang_Number == 1)
		{
			speck_in.gameObject.SetActive(false);
			E_speck_in.gameObject.SetActive(true);
			J_speck_in.gameObject.SetActive(false);
		}
		
		if (Lang_Number == 2)
		{
			speck_in.gameObject.SetActive(false);
			E_speck_in.gameObject.SetActive(false);
			J_speck_in.gameObject.SetActive(true);
		}


		// Coroutines are started by string, so each method name must equal the flag name plus
		// "_Speck"; a renamed method is not caught by the compiler. The string form is also what
		// lets each loop restart itself by name and lets StopCoroutine in OnTriggerEnter find it.
		if (NPC1)
		{
			StartCoroutine("NPC1_Speck");
		}
		
		if (NPC2)

		{
			StartCoroutine("NPC2_Speck");
		}

		if (NPC3)
		{
			StartCoroutine("NPC3_Speck");
		}
		if (NPC4)
		{
			StartCoroutine("NPC4_Speck");
		}
		if (NPC5)
		{
			StartCoroutine("NPC5_Speck");
		}
		if (NPC6)
		{	
			StartCoroutine("NPC6_Speck");
		}
		if (NPC7)
		{
			StartCoroutine("NPC7_Speck");
		}
		if (NPC8)
		{
			StartCoroutine("NPC8_Speck");
		}
		if (NPC9)
		{
			StartCoroutine("NPC9_Speck");
		}
		if (NPC10)
		{
			StartCoroutine("NPC10_Speck");
		}
		if (NPC11)
		{	
			StartCoroutine("NPC11_Speck");
		}
		if (NPC12)
		{
			StartCoroutine("NPC12_Speck");
		}

		if (NPC21)
		{
			StartCoroutine("NPC21_Speck");
		}
		if (NPC22)
		{
			StartCoroutine("NPC22_Speck");
		}
		if (NPC23)
		{
			StartCoroutine("NPC23_Speck");
		}
		if (NPC24)
		{
			StartCoroutine("NPC24_Speck");
		}
		if (NPC25)
		{
			StartCoroutine("NPC25_Speck");
		}
		if (NPC26)
		{
			StartCoroutine("NPC26_Speck");
		}
		if (NPC27)
		{
			StartCoroutine("NPC27_Speck");
		}
		if (NPC28)
		{
			StartCoroutine("NPC28_Speck");
		}
		if (NPC29)
		{
			StartCoroutine("NPC29_Speck");
		}

		if (NPC31)
		{
			StartCoroutine("NPC31_Speck");
		}
		if (NPC32)
		{
			StartCoroutine("NPC32_Speck");
		}
		if (NPC33)
		{
			StartCoroutine("NPC33_Speck");
		}
		if (NPC34)
		{	
			StartCoroutine("NPC34_Speck");
		}
		if (NPC35)
		{
			StartCoroutine("NPC35_Speck");
		}
		if (NPC36)
		{
			StartCoroutine("NPC36_Speck");
		}
		if (NPC37)
		{
			StartCoroutine("NPC37_Speck");
		}
		if (NPC38)
		{
			StartCoroutine("NPC38_Speck");
		}
		if (NPC39)
		{
			StartCoroutine("NPC39_Speck");
		}
		if (NPC399)
		{
			StartCoroutine("NPC399_Speck");
		}

		if (NPC41)
		{
			StartCoroutine("NPC41_Speck");
		}
		if (NPC42)
		{
			StartCoroutine("NPC42_Speck");
		}
		if (NPC43)
		{
			StartCoroutine("NPC43_Speck");
		}
		if (NPC44)
		{
			StartCoroutine("NPC44_Speck");
		}
		if (NPC45)
		{
			StartCoroutine("NPC45_Speck");
		}

		if (NPC51)
		{
			StartCoroutine("NPC51_Speck");
		}
		if (NPC52)
		{
			StartCoroutine("NPC52_Speck");
		}
		if (NPC53)
		{
			StartCoroutine("NPC53_Speck");
		}
		if (NPC54)
		{
			StartCoroutine("NPC54_Speck");
		}
		if (NPC55)
		{
			StartCoroutine("NPC55_Speck");
		}

		if (NPC81)
		{
			StartCoroutine("NPC81_Speck");
		}
		if (NPC82)
		{
			StartCoroutine("NPC82_Speck");
		}

		if (NPC91)
		{
			StartCoroutine("NPC91_Speck");
		}
		if (NPC92)
		{
			StartCoroutine("NPC92_Speck");
		}
		if (NPC93)
		{
			StartCoroutine("NPC93_Speck");
		}
		if (NPC94)
		{
			StartCoroutine("NPC94_Speck");
		}
		if (NPC95)
		{
			StartCoroutine("NPC95_Speck");
		}
		if (NPC96)
		{
			StartCoroutine("NPC96_Speck");
		}
		if (NPC97)
		{
			StartCoroutine("NPC97_Speck");
		}
		if (NPC98)
		{
			StartCoroutine("NPC98_Speck");
		}	}


	/// <summary>
	/// Runs every frame: it turns NPC by the player's side, then toggles the bubble by distance.
	/// Euler angles are assigned outright, so any x or z rotation on NPC is reset to 0 each frame.
	/// </summary>
	void Update () {

		// The offset is positive when NPC lies at a greater world x than the player.
		XX1 = NPC.transform.position.x - Player.gameObject.transform.position.x;

		// The sign picks the yaw. NPC at x=5 with the player at x=2 gives 3, so rotation (0,0,0).
		// A player at x=7 gives -2, so (0,180,0). Equal x counts as non-negative.
		if(XX1 >= 0)
		{
			NPC.transform.eulerAngles = new Vector3(0,0,0);
		}
		else
		{
			NPC.transform.eulerAngles = new Vector3(0,180,0);
		}

		XX = NPC.transform.position.x - Player.gameObject.transform.position.x;

		// YY adds the vertical offset for the range test; z is never read.
		YY = NPC.transform.position.y - Player.gameObject.transform.position.y;

		// This is a square test, not a circle: both offsets must lie in [-3, 3]. Offsets (3, -3),
		// about 4.24 units apart, still show the bubble, while (3.1, 0) hides it.
		if(XX <= 3 && XX >= -3 && YY <= 3 && YY >= -3)
		{
			Speck.SetActive(true);
		}
		else
		{
			Speck.SetActive(false);
		}
	}


	/// <summary>
	/// Pattern for loops with a hit branch: choose the Korean line from Hit, write the fixed
	/// English and Japanese lines, wait, restart, then clear Hit.
	/// </summary>
	public IEnumerator NPC1_Speck () 
	{
		if(Hit)
		{
			speck_in.text = string.Format ("야\n그만 때려");
		}
		else
		{
			speck_in.text = string.Format ("우리 훈련소는\n너같은\n좀도둑은\n받지 않아");

		}
		// The English and Japanese lines do not depend on Hit, so with those languages active a
		// hit shows no change in the text.
		E_speck_in.text  = string.Format ("This \ntraining center \ndoesn’t take a \npetty thief \nlike you.");

		J_speck_in.text  = string.Format ("我が訓練所は　\nお前のような　\nコソ泥は　\n受け取らん。");

		// Each line stays for three seconds before the next copy rewrites it. WaitForSeconds
		// follows Time.timeScale, so a timeScale of 0 freezes the cycle.
		yield return new WaitForSeconds (3);
		// StartCoroutine runs the new copy up to its first yield right here, so it reads Hit
		// before the next line clears it. This loop is not restarted on a hit, so this order is
		// what lets its hit line appear. A hit at 1 s leaves Hit true at 3 s, the hit line shows
		// from 3 s to 6 s, and the normal line returns at 6 s. Clearing Hit first would mean the
		// hit line never shows.
		StartCoroutine ("NPC1_Speck");
		// After this line the old copy ends, and only the restarted copy carries the loop on.
		Hit = false;

	}

	public IEnumerator NPC2_Speck () 
	{
		if(Hit)
		{
			speck_in.text = string.Format ("오빠\n그만 때려");
		}
		else
		{
			speck_in.text = string.Format ("오빠\n왜 이제왔어\n지금이 기회야\n창고만 털고\n빨리 가자");
		}

		E_speck_in.text  = string.Format (" Brother, \nyou are late! \nNow is the time! \nLet’s rob only \nthis warehouse \nand get out of \nhere.");

		J_speck_in.text  = string.Format ("お兄ちゃん　\n遅かったじゃない、　\n今がチャンスよ。　\n保管所で　\n盗る物盗って　\n逃げましょう。");

		yield return new WaitForSeconds (3);
		StartCoroutine ("NPC2_Speck");
		Hit = false;
	}

	public IEnumerator NPC3_Speck () 
	{
		if(Hit)
		{
			speck_in.text = string.Format ("악!그만해\n");
		}
		else
		{
			speck_in.text = string.Format ("아직도\n좀도둑질 하고\n다녀?");

		}

		// Leading newlines add empty lines above the text, and how many there are differs by
		// language and by character.
		E_speck_in.text = string.Format ("\n\nAre you still \npilfering?");

		J_speck_in.text = string.Format ("\nまだコソ泥を　\nやっている。?");

		yield return new WaitForSeconds (3f);
		StartCoroutine ("NPC3_Speck");
		Hit = false;
		
	}

	public IEnumerator NPC4_Speck () 
	{
		if(Hit)
		{
			speck_in.text = string.Format ("야!왜때려\n");
		}
		else
		{
			speck_in.text = string.Format ("어떤 여자애가\n너를\n찾고있어.");

		}

		E_speck_in.text = string.Format ("\n\nA girl is \nlook for you.");

		J_speck_in.text = string.Format ("\nある女の子が　\nお前を　\n探していたぞ。");

		yield return new WaitForSeconds (3f);
		StartCoroutine ("NPC4_Speck");
		Hit = false;

	}

	/// <summary>
	/// Both branches assign the same Korean text, so a hit changes nothing in this bubble. The
	/// leading spaces in every language leave blank room inside the first line.
	/// </summary>
	public IEnumerator NPC5_Speck () 
	{
		if(Hit)
		{
			speck_in.text = string.Format ("     를 잠시\n누르고 있으면\n돌진공격이 \n가능합니다");
		}
		else
		{
			speck_in.text = string.Format ("     를 잠시\n누르고 있으면\n돌진공격이 \n가능합니다");
		}

		E_speck_in.text = string.Format (" \nPress ‘     ’ \nfor a while, \nthen you can do \n‘rush’ attack.");

		J_speck_in.text = string.Format ("\n    をしばらく　\n押していると　\n突進アタックが　\nできます。");

		yield return new WaitForSeconds (3f);
		StartCoroutine ("NPC5_Speck");
		Hit = false;

	}

	public IEnumerator NPC6_Speck () 
	{
		if(Hit)
		{
			speck_in.text = string.Format ("야!\n 그만해");
		}
		else
		{
			speck_in.text = string.Format ("\n       공격\n\n       점프\n");
		}

		E_speck_in.text = string.Format ("\n\n       Attack\n\n\n       Jump\n");

		J_speck_in.text = string.Format ("\n       アタック\n\n\n       ジャンプ\n");

		yield return new WaitForSeconds (3f);
		StartCoroutine ("NPC6_Speck");
		Hit = false;

	}

	public IEnumerator NPC7_Speck () 
	{
		if(Hit)
		{
			speck_in.text = string.Format ("악! 왜때려");
		}
		else
		{
			speck_in.text = string.Format ("현생의\n업에 의해\n미래가\n결정된다");
		}

		E_speck_in.text = string.Format ("\n\nPresent karma \ndetermines future");

		J_speck_in.text = string.Format ("\n\n現世の業によって　\n未来が決まる。");

		yield return new WaitForSeconds (3f);
		StartCoroutine ("NPC7_Speck");
		Hit = false;

	}

	public IEnumerator NPC8_Speck () 
	{
		if(Hit)
		{
			speck_in.text = string.Format ("망할놈");
		}
		else
		{
			speck_in.text = string.Format ("너희같은\n좀도둑들\n안 잡아가고\n뭐하는지 몰라");

		}

		E_speck_in.text = string.Format ("I don’t know \nwhy they \ndon’t catch \npetty thieves \nlike you.");

		J_speck_in.text = string.Format ("お前たちのような　\nコソ泥たちを　\nとっ捕まえずに　\n何を　\nしているんだか。");

		yield return new WaitForSeconds (3f);
		StartCoroutine ("NPC8_Speck");
		Hit = false;

	}

	public IEnumerator NPC9_Speck () 
	{
		if(Hit)
		{
			speck_in.text = string.Format ("악!\n저리가!\n");
		}
		else
		{
			speck_in.text = string.Format ("절대\n비켜줄 수\n없어\n");
		}

		E_speck_in.text = string.Format ("\nI won’t \nmake way \nfor you.");

		J_speck_in.text = string.Format ("\n絶対に　\n退くわけには　\nいかない。");

		yield return new WaitForSeconds (3f);
		StartCoroutine ("NPC9_Speck");
		Hit = false;

	}

	public IEnumerator NPC10_Speck () 
	{
		if(Hit)
		{
			speck_in.text = string.Format ("야!\n저리가!\n");
		}
		else
		{
			speck_in.text = string.Format ("우리 마을은\n훔칠 것이\n없으니까\n돌아가");
		}

		E_speck_in.text = string.Format ("\nGo back! \nHere is nothing \nto steal in\n this village.");

		J_speck_in.text = string.Format ("\nうちの町には　\n盗む物なんて　\nないから帰って。");

		yield return new WaitForSeconds (3f);
		StartCoroutine ("NPC10_Speck");
		Hit = false;

	}

	public IEnumerator NPC11_Speck () 
	{
		if(Hit)
		{
			speck_in.text = string.Format ("야!\n저리가!\n");
		}
		else
		{
			speck_in.text = string.Format ("우리 동네에\n왜 온거야? \n기분 나쁘게");

		}

		E_speck_in.text = string.Format ("\nWhy \ndid you come \nto this village? \nI don’t like it.");

		J_speck_in.text = string.Format ("\n何でうちの　\n町に来たの？　\n気持ち悪い。");

		yield return new WaitForSeconds (3f);
		StartCoroutine ("NPC11_Speck");
		Hit = false;

	}

	/// <summary>
	/// From here on, loops without a hit branch show the same text every cycle. They still clear
	/// Hit before restarting, so a hit during their wait is wiped for any other loop running on
	/// this object.
	/// </summary>
	public IEnumerator NPC12_Speck () 
	{
		speck_in.text = string.Format ("불이 있어야 \n문을 \n열 수 있어");

		E_speck_in.text = string.Format ("\n\nYou need ‘fire’ \nto open \nthis gate");

		J_speck_in.text = string.Format ("\n\n火がないと門は　\n開けられない。");

		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC12_Speck");

	}

	public IEnumerator NPC21_Speck () 
	{
		// string.Format with no arguments returns these brace-free texts unchanged. A literal '{'
		// or '}' added to any line would need doubling, or FormatException is thrown.
		speck_in.text = string.Format ("네가\n나대는 바람에\n달님이 \n풀려났어");

		E_speck_in.text = string.Format ("\nThe moon \nescaped \nbecause you did \nrock'em,sock'em ");

		J_speck_in.text = string.Format ("\nお前が　\nでしゃばるから　\nお月様が　\n解き放たれたんだ。");

		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC21_Speck");

	}

	public IEnumerator NPC22_Speck () 
	{
		speck_in.text = string.Format ("리뷰해주시면\n개발자에게\n큰 힘이 됩니다");

		E_speck_in.text = string.Format ("Please‘review’it. \nIt will be a great \nencouragement \nto the developer.");

		J_speck_in.text = string.Format ("レビュ-を残して　\nくれれば開発者に　\n大きな力になるよ");

		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC22_Speck");

	}

	public IEnumerator NPC23_Speck () 
	{
		speck_in.text = string.Format ("너는 \n이래도 죽고\n저래도 \n죽게 될 거야");

		E_speck_in.text = string.Format ("\nYou will \nend up end \nno matter \nwhat you do.");

		J_speck_in.text = string.Format ("\nお前はどの道　\n死ぬんだ。");

		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC23_Speck");

	}

	public IEnumerator NPC24_Speck () 
	{
		speck_in.text = string.Format ("강철장갑만\n있으면 \n움직일 수 \n있을텐데");

		E_speck_in.text = string.Format (" \nI think \nI could move \nif I had \niron gloves.");

		J_speck_in.text = string.Format (" \nはがねの\n手袋さえあれば　\n動けるのに。");

		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC24_Speck");

	}

	public IEnumerator NPC25_Speck () 
	{
		speck_in.text = string.Format ("모두가\n죽었어\n다 너 때문이야");

		E_speck_in.text = string.Format ("\nEveryone \nis dead \nbecause of you");

		J_speck_in.text = string.Format ("\n皆死んだ、　\n全部お前のせいだ");

		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC25_Speck");

	}

	public IEnumerator NPC26_Speck () 
	{
		speck_in.text = string.Format ("이제 저희가\n보이십니까?\n얼마나 더 \n죽일거에요?");

		E_speck_in.text = string.Format ("\nCan you \nsee us now? \nHow many more \nwill you kill?");

		J_speck_in.text = string.Format ("ようやく私たちが\n見えますか？\nあとどれくらい　\n殺せば気が　\n済むのですか?");

		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC26_Speck");

	}

	public IEnumerator NPC27_Speck () 
	{
		speck_in.text = string.Format ("저희도\n살고 싶습니다\n이제 그만 좀\n죽이세요");

		E_speck_in.text = string.Format ("\nWe want to live. \nPlease \nstop killing.");

		J_speck_in.text = string.Format ("私たちも\n死にたくません。　\nもういい加減　\n殺すのは　\nやめてください。");

		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC27_Speck");
		
	}

	public IEnumerator NPC28_Speck () 
	{
		speck_in.text = string.Format ("양심이 있으면\n달님을 다시\n상자에 가둬놔");

		E_speck_in.text = string.Format ("If you \nshould have \nany conscience, \nlock the moon \nin the \nbox again.");

		J_speck_in.text = string.Format ("\n良心があるなら　\nお月様を再び箱に　\n閉じ込めておけ。");

		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC28_Speck");

	}

	public IEnumerator NPC29_Speck () 
	{
		speck_in.text = string.Format ("혼자만\n살아있는 걸\n보니 네가\n상자를 열었구나\n이 망할놈");

		E_speck_in.text = string.Format ("Seeing you are \na sole survivor, \nit must be \nyou who opened \nthe box. \nYou damned!");

		J_speck_in.text = string.Format ("一人だけ　\n生き残っている　\nと言うことは…　\nおまえが　\n箱を開けたな？　\nこのならず者め");

		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC29_Speck");
	}

	/// <summary>
	/// This is one of the two loops that OnTriggerEnter stops and restarts on a sword hit, so its
	/// hit line shows at once rather than at the next cycle.
	/// </summary>
	public IEnumerator NPC31_Speck () 
	{
		if(Hit)
		{
			speck_in.text = string.Format ("저는\n싸우고싶지\n않습니다");
		}
		else
		{
			speck_in.text = string.Format ("괴물의눈\n으로 보면\n올라가는 길이\n보일겁니다");
		}
		
		E_speck_in.text = string.Format ("\nYou can see \na path up \nif you see \nthrough a \nmonster’s eyes.");

		J_speck_in.text = string.Format ("\n怪物の目で見れば　\n上に通じる道が　\n見えるはずです。");
		
		yield return new WaitForSeconds (3f);
		// Hit is cleared before restarting, the reverse of the NPC1 order. A hit at 1 s restarts
		// this loop then, showing the hit line until 4 s, when Hit is cleared and the new copy
		// shows the normal line. Restarting first would keep the hit line for a further 3 seconds.
		Hit = false;
		StartCoroutine ("NPC31_Speck");
		
	}

	public IEnumerator NPC32_Speck () 
	{
		speck_in.text = string.Format ("다시 상자에\n갇히고 싶지\n않아요 \n우리 사정도\n좀 봐주세요.");

		E_speck_in.text = string.Format ("I don’t \nwant to be \nlocked in \na box again. \nPlease \npass me by.");

		J_speck_in.text = string.Format ("また箱に　\n閉じ込められる\nのはいやです。　\n私たちの　\n身にもなってみて \nください。");

		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC32_Speck");
		
	}

	public IEnumerator NPC33_Speck () 
	{
		speck_in.text = string.Format ("저희도 가족이\n있습니다\n달이 미친거지\n우리는\n죄가 없어요");

		E_speck_in.text = string.Format ("\nWe \nhave families. \nIt’s the moon \nthat got craze.\n We are innocent.");

		J_speck_in.text = string.Format ("私たちにも　\n家族がいます。　\n月が　\nいかれただけで、　\n私たちは悪く　\nありません");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC33_Speck");
		
	}

	public IEnumerator NPC34_Speck () 
	{
		speck_in.text = string.Format ("우리는 원래\n달에 사는\n순진무구한\n주민들입니다");

		E_speck_in.text = string.Format ("\nWe is an \ninnocent dweller \nwho has lived \nin the moon from \nthe beginning. ");

		J_speck_in.text = string.Format ("私たちは元々　\n月に住んでいた　\nだけの純真無垢な　\n住人たちです。");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC34_Speck");

	}

	public IEnumerator NPC35_Speck () 
	{
		speck_in.text = string.Format ("인간들이 먼저\n자원을\n얻기위해\n달님을\n괴롭혔습니다");

		E_speck_in.text = string.Format ("Humans \nassaulted \nthe moon first \nto get \nresources.");

		J_speck_in.text = string.Format ("人間たちが先に　\n資源を　\n得ると言う名目で　\nお月様を　\n苦しめました");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC35_Speck");

	}

	public IEnumerator NPC36_Speck () 
	{
		speck_in.text = string.Format ("그만두십시요\n어차피 당신은\n죽을 겁니다");

		E_speck_in.text = string.Format ("\nKnock it off. \nYou will be \ndead anyway.");

		J_speck_in.text = string.Format ("\nおやめなさい。　\nどうせあなたは　\n死にます。");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC36_Speck");

	}

	/// <summary>
	/// Uses the restart-then-clear order of NPC1 and is not restarted on a hit. Its hit line
	/// therefore first shows at the next cycle boundary, up to 3 seconds after the sword contact.
	/// </summary>
	public IEnumerator NPC37_Speck () 
	{
		if(Hit)
		{
			speck_in.text = string.Format ("악! 왜때려\n정신 나갔어?");
		}
		else
		{
			speck_in.text = string.Format ("지은 바\n업력에 따라\n생사의\n수레바퀴를 \n돌고 돈다");
		}

		E_speck_in.text = string.Format ("\nThe wheel of \nlife and death \nspins over and \nover according \nto karma.");

		J_speck_in.text = string.Format ("\nそれぞれの　\n業によって　\n生と死の　\n歯車が廻る。");
		
		yield return new WaitForSeconds (3f);
		StartCoroutine ("NPC37_Speck");
		Hit = false;

		
	}

	public IEnumerator NPC38_Speck () 
	{
		if(Hit)
		{
			speck_in.text = string.Format (" '악! 왜때려\n정신 나갔어?");
		}
		else
		{
			speck_in.text = string.Format ("제발 때리지 \n말아 주세요");
		}

		E_speck_in.text = string.Format ("\n\nPlease do not \nhit me.");

		J_speck_in.text = string.Format ("\n\nおねがい、　\n殴らないで！");
		
		yield return new WaitForSeconds (3f);
		StartCoroutine ("NPC38_Speck");
		Hit = false;

		
	}

	public IEnumerator NPC39_Speck () 
	{
		if(Hit)
		{
			speck_in.text = string.Format ("악!");
		}
		else
		{
			speck_in.text = string.Format ("네가 저지른일 \n네가 \n책임져야지 \n안그래?");
		}

		E_speck_in.text = string.Format ("\nYou must be \nresponsible for \nwhat you did, \nmustn’t you?");

		J_speck_in.text = string.Format ("\nお前が　\nしでかしたことだ　\n自分でせきにんを　\n取らないとな。　\nそうだろ?");
		
		yield return new WaitForSeconds (3f);
		StartCoroutine ("NPC39_Speck");
		Hit = false;
		
	}

	/// <summary>
	/// Shares NPC31's Korean hit line and its clear-then-restart order. It is the other loop that
	/// OnTriggerEnter restarts.
	/// </summary>
	public IEnumerator NPC399_Speck () 
	{
		if(Hit)
		{
			speck_in.text = string.Format ("저는\n싸우고싶지\n않습니다");
		}
		else
		{
			speck_in.text = string.Format ("여기는 \n통행금지 입니다 \n먼 길을 \n돌아가게 될 \n뿐입니다");
		}

		E_speck_in.text = string.Format ("This is \nno passing zone. \nYou will do \nnothing but \ngo long away \naround.");

		J_speck_in.text = string.Format ("ここからは　\n行き止まりです。　\n回り道を　\nするだけです。");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC399_Speck");
		
	}

	public IEnumerator NPC41_Speck () 
	{
		speck_in.text = string.Format ("모두를 다시\n살리고 싶다면\n본인을\n희생하십시요");

		E_speck_in.text = string.Format ("\nScarify yourself \nif you want \nto revive \neveryone else.");

		J_speck_in.text = string.Format ("\n皆を　\n生かしたいなら　\n自分自身を　\n犠牲にしなさい。");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC41_Speck");

	}

	public IEnumerator NPC42_Speck () 
	{
		speck_in.text = string.Format ("당신도 어짜피\n이 시체들처럼 \n될 겁니다");

		E_speck_in.text = string.Format ("\nAnyway, \nyou will be \njust like these \ndead bodies.");

		J_speck_in.text = string.Format ("\nあなたもどうせ　\nこの死体のように　\nなるでしょう。");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC42_Speck");

	}

	public IEnumerator NPC43_Speck () 
	{
		speck_in.text = string.Format ("후회하게\n될 겁니다\n돌아가십시요");

		E_speck_in.text = string.Format ("\nYou will regret. \nGo back!");

		J_speck_in.text = string.Format ("\n後悔することに　\nなります。　\n引き返しなさい!");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC43_Speck");

	}

	public IEnumerator NPC45_Speck () 
	{
		speck_in.text = string.Format ("달의 정령을 \n장착해야\n지나갈 수\n있습니다");

		E_speck_in.text = string.Format ("\nYou should be \nequipped with \nthe spirit of \nthe moon \nto pass here.");

		J_speck_in.text = string.Format ("\n月の精霊を　\n装備しないと　\n通れません。");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC45_Speck");

	}

	public IEnumerator NPC51_Speck () 
	{
		speck_in.text = string.Format ("진짜 \n죽다 살아났네 \n오래 살고 \n볼일이야");

		E_speck_in.text = string.Format ("\nReally, \nit was a \nclose call. \nLive and learn!");

		J_speck_in.text = string.Format ("\n本当に死んで　\n生き返ったのか。　\nこんなことも　\nあるのか?");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC51_Speck");

	}

	public IEnumerator NPC52_Speck () 
	{
		speck_in.text = string.Format ("아주 어릴때도\n한번 \n이런적이 있어");

		E_speck_in.text = string.Format ("\nI have done \nthis once \nwhen I was \nvery young.");

		J_speck_in.text = string.Format ("\n\n小さい頃にも一度　\nこんなことが\nあった");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC52_Speck");

	}

	public IEnumerator NPC53_Speck () 
	{
		speck_in.text = string.Format ("그 노랑머리\n이제 다시는 \n볼일 없겠죠");

		E_speck_in.text = string.Format ("\nI’ll never see \nthe \nyellowed-haired \nman.");

		J_speck_in.text = string.Format ("\nあの金髪、　\n二度と会うことは　\nないでしょう。");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC53_Speck");

	}

	public IEnumerator NPC54_Speck () 
	{
		speck_in.text = string.Format ("그놈이\n어디있든\n우리 알 바\n아니잖아");

		E_speck_in.text = string.Format ("\nI don’t care \nwhere \nthe fellow is.");

		J_speck_in.text = string.Format ("\n奴がどこに　\n居ようが俺たちの　\n知ったことじゃ　\nないだろ。");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC54_Speck");

	}

	public IEnumerator NPC55_Speck () 
	{
		speck_in.text = string.Format ("달님을 \n제자리로 \n갖다놔 네가 \n할 수 있는 \n마지막 일이야");

		E_speck_in.text = string.Format ("Put the Moon \nback in place. \nIt’s the \nlast thing \nyou can do.");

		J_speck_in.text = string.Format ("お月様を元の　\n席に戻しておけ。　\nそれが　\nお前にできる　\n最後の仕ことだ。");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC55_Speck");

	}

	/// <summary>
	/// Each self-restart creates a new coroutine and WaitForSeconds object while the old coroutine
	/// finishes. A long-running loop therefore makes small allocations every 3 seconds rather than
	/// deepening a call stack.
	/// </summary>
	public IEnumerator NPC81_Speck () 
	{
		speck_in.text = string.Format ("네가 상자를 \n연거 다 알아\n달을 찾아 다시\n상자에 가둬놔");

		E_speck_in.text = string.Format ("Everyone knows \nyou opened \nthe box. \nFind the moon \nand lock it \nback in \nthe box again.");

		J_speck_in.text = string.Format ("お前が箱を　\n開けたことは　\n知っている。　\n月を探して箱に　\n閉じ込めておけ。");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC81_Speck");

	}

	public IEnumerator NPC82_Speck () 
	{
		speck_in.text = string.Format ("달님을 \n찾아가고 싶다면\n정령들이\n필요할 거야");

		E_speck_in.text = string.Format ("If you like to \nfind the moon, \nyou will need \nsome spirits \nto help you.");

		J_speck_in.text = string.Format ("お月様を　\n探しに行くなら　\n精霊たちが　\n必要になるよ。");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC82_Speck");

	}

	public IEnumerator NPC91_Speck () 
	{
		speck_in.text = string.Format ("그만둬 지금도 \n늦지 않았어 \n나도 \n후회하고 있어");

		E_speck_in.text = string.Format ("\nStop it. \nIt’s not late yet. \nI am also \nregretting now.");

		J_speck_in.text = string.Format ("\nやめろ　\n今でも遅くない、　\n俺も後悔している");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC91_Speck");

	}

	public IEnumerator NPC92_Speck () 
	{
		speck_in.text = string.Format ("사람들을 살리고 \n싶어서 그래? \n착한척 하지마!");

		E_speck_in.text = string.Format ("Is it that \nwhy you want \nto save people? \nDon’t pretend \nto be \na nice guy!");

		J_speck_in.text = string.Format ("皆を生き返らせた\nいからだと？　\n良い子ぶってんじ\nゃねえ！");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC92_Speck");

	}

	public IEnumerator NPC93_Speck () 
	{
		speck_in.text = string.Format ("여기서 \n나가시겠습니까?");

		E_speck_in.text = string.Format ("\nDo you want \nto get out of \nhere?");

		J_speck_in.text = string.Format ("\nここから　\n出ますか?");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC93_Speck");

	}

	public IEnumerator NPC94_Speck () 
	{
		speck_in.text = string.Format ("마지막 경고야\n나도 가만히 \n있지 않겠어");

		E_speck_in.text = string.Format ("\nIt’s the last \nwarning. \nI won’t \nstand by either.");

		J_speck_in.text = string.Format ("\n最後のけいこくだ。　\n私も　\n黙って見ている　\nつもりはない。");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC94_Speck");

	}

	public IEnumerator NPC95_Speck () 
	{
		speck_in.text = string.Format ("제한 시간까지 \n살아남으면 \n올라가는 길이 \n보일겁니다");

		E_speck_in.text = string.Format ("If you \nstay alive to \nthe time limit, \nyou can see \na path up.");

		J_speck_in.text = string.Format ("タイムリミット\nまで生き残れば　\n上に通じる道が　\n見えるはずです。");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC95_Speck");

	}

	public IEnumerator NPC96_Speck () 
	{
		speck_in.text = string.Format ("굉장한\n실력이십니다\n보너스던전을 \n완료 하셨습니다");

		E_speck_in.text = string.Format ("What a great \nskill you have!\n You’ve \ncompleted \nbonus dungeon.");

		J_speck_in.text = string.Format ("すごい腕前です。　\nボ-ナスダンジョ\nンをクリア-しま\nした。");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC96_Speck");

	}

	public IEnumerator NPC97_Speck () 
	{
		speck_in.text = string.Format ("수고하셨습니다. \n본 시나리오는 \n끝났지만 \n한가지 비밀을 \n알려드리겠습니다");

		E_speck_in.text = string.Format ("Thank you for \nyour trouble. \nThis scenario’s \nfinished, \nbut I’ll tell \nyou one secret.");

		J_speck_in.text = string.Format ("お疲れ様でした。　\nシナリオはこれで　\nお終いですが、　\n秘密を一つ　\n教えましょう。");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC97_Speck");

	}

	/// <summary>
	/// Like every loop here, this runs until Unity stops it. Unity does that when the GameObject is
	/// deactivated or destroyed, but not when only this component is disabled.
	/// </summary>
	public IEnumerator NPC98_Speck () 
	{
		speck_in.text = string.Format ("여기서 \n사람을 본게 \n몇년만인지...");

		E_speck_in.text = string.Format ("\nIt’s been \nso long since \nI saw \na human here!");

		J_speck_in.text = string.Format ("\nここで　\n人に出会うなんて、　\n何年ぶりだろう…");
		
		yield return new WaitForSeconds (3f);
		Hit = false;
		StartCoroutine ("NPC98_Speck");

	}



	/// <summary>
	/// Unity calls this when a collider enters this object's trigger, which needs a trigger
	/// collider and a Rigidbody on one of the two objects. Only colliders tagged "Sword" have any
	/// effect.
	/// </summary>
	void OnTriggerEnter (Collider Get)
	{
		
		// Each entry counts separately, so a sword that leaves and re-enters sets Hit again and
		// retriggers the animation.
		if (Get.gameObject.tag == "Sword" )
		{
			Hit = true;
			Ani.SetTrigger("Npc_Hit");

			// Other loops keep their current cycle and read Hit only when they next restart, and
			// only if no loop has cleared it by then.
			if (NPC31)
			{
				// StopCoroutine with a string ends every coroutine started under that name on this
				// component. Repeated hits therefore replace the loop rather than stacking
				// parallel copies, and each hit also resets its 3-second timer.
				StopCoroutine ("NPC31_Speck");
				StartCoroutine ("NPC31_Speck");
			}

			if (NPC399)
			{
				StopCoroutine ("NPC399_Speck");
				StartCoroutine ("NPC399_Speck");
			}
		}


	}





}
