/*
 * Animates a loading bar. Start launches Loading_Percentage, which raises Percentage to 10, 30,
 * 50, 70 and 100 over eight seconds, and each Update eases Bar's local x toward Percentage times
 * 3. TextureChange cycles Power's texture through three textures every 0.1 s. Sorting bubble-sorts
 * sample scores in descending order and carries their names and floats along.
 */
using UnityEngine;
using System.Collections;

public class Test : MonoBehaviour {
	
	public GameObject test1;
	public GameObject test2;
	
	float ff;
	
	// Use this for initialization
	void Start () {
		StartCoroutine("Loading_Percentage");
	}
	
	IEnumerator TextureChange()
	{
		yield return new WaitForSeconds(0.1f);
		// textureIndex cycles 0→1→2→0, so the textures go 1, 2, 3 and repeat, with each step
		// restarting this coroutine by name.
		if(textureIndex==0)
		{
		 Power.GetComponent<Renderer>().renderer.material.mainTexture = Power_Texture1;
		 textureIndex=1;
		}
		else if(textureIndex==1)
		{
			Power.GetComponent<Renderer>().renderer.material.mainTexture = Power_Texture2;
			textureIndex=2;
		}
		else if(textureIndex==2)
		{
		  Power.GetComponent<Renderer>().renderer.material.mainTexture = Power_Texture3;
			textureIndex=0;
		}
		StartCoroutine("TextureChange");
	}
	
	void Sorting()
	{
		int[] Score = {800,11,50,771,649,770,240,9};
		string[] Name={"Ann" , "Ben" , "Cal", "Dan", "Eve" , "Fay" , "Gus" ,"Hal"};
		float[] f={0.1f,0.2f,0.3f,0.4f,0.5f,0.6f,0.7f,0.8f};
		
		
		int swapScore=0;
		
		string swapName = string.Empty;
		
		float swapFloat = 0f;

		for(int j=0; j < Score.Length; j++)
		{
			for(int i=0; i < Score.Length-1; i++)
			{
				// Strict < leaves equal scores in place. Each swap moves the name and float with
				// the score, so rows stay aligned.
				if(Score[i] < Score[i+1])
				{
					swapScore = Score[i+1];
					Score[i+1] = Score[i];
					Score[i] = swapScore;
					
					swapName = Name[i+1];
					Name[i+1] = Name[i];
					Name[i] = swapName;
					
					swapFloat = f[i+1];
					f[i+1] = f[i];
					f[i] = swapFloat;
				}
			}
		}
		
	
		for(int i=0;i < Score.Length; i++)
		{
			Debug.Log("Score " + Score[i] +" name "+Name[i]+ " flot "+f[i]);
		}
		
	}
	
	public Texture Power_Texture1;
	public Texture Power_Texture2;
	public Texture Power_Texture3;
	public GameObject Power;
	public GameObject Bar;
	
	int textureIndex;
	
	int Percentage;
	
	// Update is called once per frame
	void Update () 
	{
		LoadingBarAnimation();
	}
	
	IEnumerator Loading_Percentage()
	{
		yield return new WaitForSeconds(2f);
		Percentage = 10;
		
		yield return new WaitForSeconds(2f);
		Percentage = 30;
		
		yield return new WaitForSeconds(2f);
		Percentage = 50;
		
		yield return new WaitForSeconds(1f);
		Percentage = 70;
		
		yield return new WaitForSeconds(1f);
		Percentage = 100;
		
	}

	void LoadingBarAnimation()
	{
		// Lerp by 2·deltaTime closes part of the gap each frame. At 60 fps that is about 3.3% per
		// frame toward x = 300 at 100%.
		Bar.transform.localPosition = Vector3.Lerp(Bar.transform.localPosition, new Vector3(Percentage*3F, Bar.transform.localPosition.y, Bar.transform.localPosition.z), 2f * Time.deltaTime);

	}

	
}
