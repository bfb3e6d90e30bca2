/*
 * Plays a three-page story sequence: on enable the first page is shown and faded in. Each page
 * then either advances by itself after a fade-in and a pause, or is advanced by its button.
 * Page_no records the current page, so both the buttons and the Alpha coroutine update it, and
 * Alpha reads it to decide where to hand off. The last page, or the skip button, hides the pages
 * and GUIManager's story panel, then returns to the home page through GUIManager.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Story_Line : MonoBehaviour {

	public GameObject Page_1;
	public GameObject Page_2;
	public GameObject Page_3;

	GUIManager guimanager;

	/// <summary>
	/// Current page, from 1 to 3. After its pause, Alpha reads it to choose between revealing the
	/// next page and closing the story.
	/// </summary>
	int Page_no;

	// Use this for initialization

	void OnEnable()
	{
		// Resets to the first page every time the object is enabled, so reopening the story always
		// starts from the beginning.
		Page_1.SetActive (true);
		Page_2.SetActive (false);
		Page_3.SetActive (false);

		StartCoroutine (Alpha (Page_1));
		Page_no = 1;
	}
	void Start () {
		// Looked up by name once. Page_3_Btn, Skip_Btn and Alpha's last branch all depend on this
		// reference.
		guimanager = GameObject.Find ("GUI_Player").GetComponent<GUIManager>();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Page_1_Btn()
	{
		// The page's own advance is stopped; the next page's goes on from there.
		StopAllCoroutines ();
		Page_no = 2;
		Page_1.SetActive (false);
		Page_2.SetActive (true);
		// Page_no is set before the new coroutine starts, so after its fade-in and pause that
		// coroutine follows the page-2 branch.
		StartCoroutine (Alpha (Page_2));
	}
	public void Page_2_Btn()
	{
		StopAllCoroutines ();
		Page_no = 3;
		Page_2.SetActive (false);
		Page_3.SetActive (true);
		StartCoroutine (Alpha (Page_3));

	}

	public void Page_3_Btn()
	{
		Page_3.SetActive (false);
		Page_1.SetActive (false);
		guimanager.Story.SetActive (false);

		guimanager.HomePage_true ();
	}

	public void Skip_Btn()
	{
		Page_3.SetActive (false);
		Page_1.SetActive (false);
		Page_2.SetActive (false);
		guimanager.Story.SetActive (false);

		guimanager.HomePage_true ();
	}


	/// <summary>
	/// Fades the page and its first child image in and waits. Then, depending on Page_no, it either
	/// starts the next page's fade-in while fading this page out, or fades page 3 out and closes
	/// the story.
	/// </summary>
	IEnumerator Alpha(GameObject page)
	{

		float alpha = 0;
	
		GameObject child = page.GetComponent<Transform> ().GetChild (0).gameObject;
		// Alpha rises by 0.02 per frame, so the loop runs about 75 frames. It passes 1 after about
		// 50 frames, and the remaining frames act as a hold before the 2.5-second wait.
		while (alpha < 1.5f) {

			page.GetComponent<Image> ().color = new Color (page.GetComponent<Image> ().color.r, page.GetComponent<Image> ().color.g, page.GetComponent<Image> ().color.b, alpha);
			child.GetComponent<Image> ().color = new Color (child.GetComponent<Image> ().color.r, child.GetComponent<Image> ().color.g, child.GetComponent<Image> ().color.b, alpha);

			alpha += 0.02f;
			yield return 0;
		}

		yield return new WaitForSeconds (2.5f);

if(Page_no==1)
{
	// The next page is activated and begins fading in while this one fades out over the same
	// frames, which gives a cross-fade.
	Page_2.SetActive (true);
		StartCoroutine (Alpha (Page_2));

				float alpha1 = 1;

				GameObject child1 = page.GetComponent<Transform> ().GetChild (0).gameObject;




				// Alpha counts down from 1 by 0.02 until it is no longer above 0.1, which takes
				// about 45 frames. The child image is kept 0.05 more transparent than the page.
				while (alpha1 > 0.1f) {


					page.GetComponent<Image> ().color = new Color (page.GetComponent<Image> ().color.r, page.GetComponent<Image> ().color.g, page.GetComponent<Image> ().color.b, alpha1);
					child1.GetComponent<Image> ().color = new Color (child1.GetComponent<Image> ().color.r, child1.GetComponent<Image> ().color.g, child1.GetComponent<Image> ().color.b, alpha1-0.05f);

					alpha1 -= 0.02f;

					yield return 0;
				}
	// Page_no advances only after the fade-out. The Page_2 coroutine started above reads it after
	// its own fade-in and 2.5-second wait, and by then it is already 2.
	Page_1.SetActive (false);

	Page_no = 2;
}

else if(Page_no==2)
{

	Page_3.SetActive (true);
		StartCoroutine (Alpha (Page_3));

		float alpha1 = 1;

	GameObject child1 = page.GetComponent<Transform> ().GetChild (0).gameObject;




		while (alpha1 > 0.1f) {


			page.GetComponent<Image> ().color = new Color (page.GetComponent<Image> ().color.r, page.GetComponent<Image> ().color.g, page.GetComponent<Image> ().color.b, alpha1);
		child1.GetComponent<Image> ().color = new Color (child1.GetComponent<Image> ().color.r, child1.GetComponent<Image> ().color.g, child1.GetComponent<Image> ().color.b, alpha1-0.05f);

			alpha1 -= 0.02f;

				yield return 0;
		}
		Page_2.SetActive (false);

	// Same hand-off as the page-1 branch, here moving on to page 3.
	Page_no = 3;
}

else if(Page_no==3)
{

	// There is no next page, so page 3 fades out and the story then closes the same way as
	// Page_3_Btn.
	float alpha1 = 1;

	GameObject child1 = page.GetComponent<Transform> ().GetChild (0).gameObject;




	while (alpha1 > 0.1f) {


		page.GetComponent<Image> ().color = new Color (page.GetComponent<Image> ().color.r, page.GetComponent<Image> ().color.g, page.GetComponent<Image> ().color.b, alpha1);
		child1.GetComponent<Image> ().color = new Color (child1.GetComponent<Image> ().color.r, child1.GetComponent<Image> ().color.g, child1.GetComponent<Image> ().color.b, alpha1-0.05f);

		alpha1 -= 0.02f;

		yield return 0;
	}
	Page_3.SetActive (false);
	Page_1.SetActive (false);
	guimanager.Story.SetActive (false);

	guimanager.HomePage_true ();
}
			
	}
}
