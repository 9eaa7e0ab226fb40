/*
 * On Start, loads the scene named by SSin asynchronously, showing progress as a whole percentage
 * in textScript and as 0–1 on ScriptPercent. Meanwhile Script loops from 0 to 1 every second.
 */
using UnityEngine;
using System.Collections;

public class H_Loading : MonoBehaviour {

	public string SSin;
	public string ahlpa1;
	public int Ahlpa_Number;
	public UISlider Script,ScriptPercent;
	public TextMesh textScript;

	AsyncOperation async;
	bool IsLoadGame = false;

	float fTime = 0;

	public IEnumerator StartLoad(string strSceneName)
	{
		ScriptPercent.sliderValue = 0.0f;

		//메모리 정리
		Resources.UnloadUnusedAssets ();
		System.GC.Collect ();
		Resources.UnloadUnusedAssets ();
		System.GC.Collect ();

		yield return new WaitForSeconds(0.5f);
		
		// IsLoadGame is set before loading, so a second StartLoad call does not begin another
		// load.
		if (!IsLoadGame)
		{
			IsLoadGame = true;
			
			AsyncOperation async = Application.LoadLevelAsync(strSceneName);
			
			//진행
			while (!async.isDone)
			{
				float progress = async.progress * 100;
				int pRounded = Mathf.RoundToInt(progress);

				textScript.text = pRounded.ToString();

				Debug.Log (pRounded * 0.01f);

				ScriptPercent.sliderValue = async.progress;
				// Resumes next frame, so the display updates once per frame until isDone.
				yield return true;
			}
		}
	}

	void Start()
	{
		StartCoroutine ("StartLoad", SSin);
	}
	
	void Update()
	{
		fTime+=Time.deltaTime;
		
		if(fTime >= 1 ){
			fTime =0;
		}
		
		Script.sliderValue=fTime;

	}
}
