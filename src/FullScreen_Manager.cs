/*
 * Runs a full-screen video overlay on top of the Headjack player. Each frame it writes a time
 * label and turns the 2D controls on when a short click lands outside the seek bar. Dragging
 * inside the bar only rescales it; when the drag ends, the fraction is sent to the player. The
 * barBorders corners set both the bar's hit box and its length. back hides the overlay through the
 * static instance set in Awake, shows spherechange and plays every listed audio source.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Headjack;
using System;

public class FullScreen_Manager : MonoBehaviour
{
		/// <summary>
		/// Set in Awake; back hides the overlay through this reference rather than through this.
		/// </summary>
		public static FullScreen_Manager instance;

		private AudioSource myAudio;
		private AudioListener audioListener;


		public List<AudioSource> audioSource;

		[Space]
		public GameObject spherechange;

		
		public Texture2D[] playpauseTextures;
		public RawImage playpauseRaw;
		public GameObject Controlls2D;
		[Space]
		public RectTransform[] barBorders;
		public RectTransform progressBar;

		public RectTransform shift;
		public OnEnd onEnd;

		[Space]
		public Text CurrentTime;

		public GameObject[] DisableOnLiveStream;

		[Space]

		private bool paused;
		/// <summary>
		/// True while a drag is inside the bar, so the fraction is committed to the player only
		/// once, on the first frame after the drag ends.
		/// </summary>
		private bool movedBar;

		private bool show;
		/// <summary>
		/// Seconds since the last press, pause toggle, back or in-bar drag. Under 0.5 at release
		/// counts as a click; over 3 hides the controls.
		/// </summary>
		private float timer;

		private int m_LastIndex;
	private void Awake ()
	{
		instance = this;

	}

	public void Show(bool visibility = true)
	{
		this.gameObject.SetActive(visibility);
	}
		void Update ()
		{
		myAudio = GetComponent<AudioSource> ();

		if (App.Player == null)
						return;
				TimeSpan current = TimeSpan.FromMilliseconds (App.Player.SeekMs);
				TimeSpan total = TimeSpan.FromMilliseconds (App.Player.Duration);

				// Under 10 minutes, minutes are padded and the total is shown: 65 s of 300 s gives
				// "01:05 / 05:00". Otherwise only elapsed time is shown, using whole total
				// minutes: 754 s gives "12:34".
				string format = "D1";
				if (total.TotalMinutes < 10)
						format = "D2";

				if (total.TotalMinutes < 10)
						CurrentTime.text = string.Format ("{0:" + format + "}:{1:D2} / {2:" + format + "}:{3:D2}", current.Minutes, current.Seconds, total.Minutes, total.Seconds);
				else
						CurrentTime.text = string.Format ("{0:" + format + "}:{1:D2}", (int)current.TotalMinutes, current.Seconds);



				App.ShowCrosshair = false;



				if (App.Player == null) {
						gameObject.SetActive (false);
				}



				Vector2 mousePos = Input.mousePosition;


               
                // The click hit box takes x from corners 2–5 and y from corners 0–3; a short click
                // outside it flips show.
                float minX = Mathf.Min(new float[] { barBorders[4].position.x, barBorders[5].position.x, barBorders[2].position.x, barBorders[3].position.x });
                float maxX = Mathf.Max(new float[] { barBorders[4].position.x, barBorders[5].position.x, barBorders[2].position.x, barBorders[3].position.x });
                
                float minY = Mathf.Min(new float[] { barBorders[0].position.y, barBorders[1].position.y, barBorders[2].position.y, barBorders[3].position.y });
                float maxY = Mathf.Max(new float[] { barBorders[0].position.y, barBorders[1].position.y, barBorders[2].position.y, barBorders[3].position.y });

                timer += Time.deltaTime;

                if (VRInput.Back.Pressed)
                    back();
                if (Input.GetMouseButtonDown(0))
                    timer = 0;
                if (Input.GetMouseButtonUp(0) && timer < 0.5)
                {
                    if (mousePos.x < minX || mousePos.x > maxX || mousePos.y > maxY || mousePos.y < minY)
                    {
                        show = !show;
                    }
                }

               

                if (timer > 3.0f)
                {
                    
                    show = false;

                }
                Controlls2D.SetActive(show);



                // For the drag test, x is recomputed from corners 0–3, while the y range from
                // above is reused.
                minX = Mathf.Min(new float[] { barBorders[0].position.x, barBorders[1].position.x, barBorders[2].position.x, barBorders[3].position.x });
                maxX = Mathf.Max(new float[] { barBorders[0].position.x, barBorders[1].position.x, barBorders[2].position.x, barBorders[3].position.x });

                // Fraction is the distance from corner 0 to the mouse over the bar length. With a
                // 400 px bar and the mouse 100 px from corner 0, newSeek is 0.25.
                float rat = (1f / Vector2.Distance(barBorders[0].position, barBorders[1].position));
                float newSeek = rat * Vector2.Distance(barBorders[0].position, mousePos);

                if (Input.GetMouseButton(0) && mousePos.x > minX && mousePos.x < maxX && mousePos.y < maxY && mousePos.y > minY)
                {
                    timer = 0;

                    movedBar = true;

                    progressBar.localScale = new Vector3(newSeek, 1, 1);

                }
                else
                {
                    if (movedBar)
                    {
                        movedBar = false;

                        App.Player.Seek = newSeek;
                    }
                    if (App.Player != null)
                    {
                        float seek = App.Player.Seek;

                        // The player's value is drawn only when strictly between 0 and 1, so at 0
                        // or 1 the bar keeps its previous scale.
                        if (seek > 0 && seek < 1)
                        {
                            progressBar.localScale = new Vector3(seek, 1, 1);
                        }

                    }

                }
		}
	/// <summary>
	/// Toggles the local paused flag; texture 0 is shown while paused, texture 1 while playing.
	/// </summary>
	public void pauseResume()

	{

		timer = 0;

		paused = !paused;
		if (paused) {
		
			App.Player.Pause ();

			m_LastIndex = 0;
			playpauseRaw.texture=playpauseTextures[0];
		}
		else
		{
			App.Player.Resume ();
			playpauseRaw.texture=playpauseTextures[1];
		}
	}
	public void back()
	{
	
			timer = 0;
		instance.Show (false);
		spherechange.SetActive (true);

		foreach (AudioSource data in audioSource) {
		
			data.Play ();
		}
		 
	}
}
