/*
 * Picks the menu music from the saved "CurrentMenuSong" setting, puts that clip on the AudioSource
 * in Awake and starts it playing. Saved values 0 to 12 choose clip00 to clip12 directly, and 13
 * draws one of those thirteen clips at random. Any other value assigns nothing, so the AudioSource
 * keeps the clip it already had. A missing key reads as 0 through PlayerPrefs.GetInt, so it plays
 * clip00.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public class AssignMenuSong : MonoBehaviour
{
	/// <summary>
	/// AudioSource whose clip is replaced by DisplayNumber and then played by Awake.
	/// </summary>
	public AudioSource thisRenderer;

	public AudioClip clip00;

	public AudioClip clip01;

	public AudioClip clip02;

	public AudioClip clip03;

	public AudioClip clip04;

	public AudioClip clip05;

	public AudioClip clip06;

	public AudioClip clip07;

	public AudioClip clip08;

	public AudioClip clip09;

	public AudioClip clip10;

	public AudioClip clip11;

	public AudioClip clip12;

	/// <summary>
	/// Holds the last random draw; it is written only when the saved value is 13.
	/// </summary>
	private int randomInt;

	private void Awake()
	{
		// The clip must be assigned before Play; reversing these two calls would start whatever
		// clip the AudioSource held before.
		DisplayNumber();
		thisRenderer.Play();
	}

	/// <summary>
	/// Only sets the clip and never calls Play, so a caller outside Awake must start playback
	/// itself. Each nesting level reads the preference again and tests the next value, so the
	/// deepest branch is reached only after 0 to 12 have all failed.
	/// </summary>
	public void DisplayNumber()
	{
		if (!(PlayerPrefs.GetInt("CurrentMenuSong") == 0))
		{
			if (!(PlayerPrefs.GetInt("CurrentMenuSong") == 1))
			{
				if (!(PlayerPrefs.GetInt("CurrentMenuSong") == 2))
				{
					if (!(PlayerPrefs.GetInt("CurrentMenuSong") == 3))
					{
						if (!(PlayerPrefs.GetInt("CurrentMenuSong") == 4))
						{
							if (!(PlayerPrefs.GetInt("CurrentMenuSong") == 5))
							{
								if (!(PlayerPrefs.GetInt("CurrentMenuSong") == 6))
								{
									if (!(PlayerPrefs.GetInt("CurrentMenuSong") == 7))
									{
										if (!(PlayerPrefs.GetInt("CurrentMenuSong") == 8))
										{
											if (!(PlayerPrefs.GetInt("CurrentMenuSong") == 9))
											{
												if (!(PlayerPrefs.GetInt("CurrentMenuSong") == 10))
												{
													if (!(PlayerPrefs.GetInt("CurrentMenuSong") == 11))
													{
														if (!(PlayerPrefs.GetInt("CurrentMenuSong") == 12))
														{
															// Values below 0 or above 13 fail this test as well
															// and leave the clip unchanged.
															if (PlayerPrefs.GetInt("CurrentMenuSong") == 13)
															{
																// The integer overload of Range excludes its upper
																// bound, so the draw is 0 to 12 and every clip can
																// be chosen. For example, a draw of 12 selects
																// clip12.
																randomInt = UnityEngine.Random.Range(0, 13);
																if (randomInt == 0)
																{
																	thisRenderer.clip = clip00;
																}
																else if (randomInt == 1)
																{
																	thisRenderer.clip = clip01;
																}
																else if (randomInt == 2)
																{
																	thisRenderer.clip = clip02;
																}
																else if (randomInt == 3)
																{
																	thisRenderer.clip = clip03;
																}
																else if (randomInt == 4)
																{
																	thisRenderer.clip = clip04;
																}
																else if (randomInt == 5)
																{
																	thisRenderer.clip = clip05;
																}
																else if (randomInt == 6)
																{
																	thisRenderer.clip = clip06;
																}
																else if (randomInt == 7)
																{
																	thisRenderer.clip = clip07;
																}
																else if (randomInt == 8)
																{
																	thisRenderer.clip = clip08;
																}
																else if (randomInt == 9)
																{
																	thisRenderer.clip = clip09;
																}
																else if (randomInt == 10)
																{
																	thisRenderer.clip = clip10;
																}
																else if (randomInt == 11)
																{
																	thisRenderer.clip = clip11;
																}
																else if (randomInt == 12)
																{
																	thisRenderer.clip = clip12;
																}
															}
														}
														else
														{
															// Reached only when the saved value is exactly 12,
															// the else of the innermost negated test.
															thisRenderer.clip = clip12;
														}
													}
													else
													{
														thisRenderer.clip = clip11;
													}
												}
												else
												{
													thisRenderer.clip = clip10;
												}
											}
											else
											{
												thisRenderer.clip = clip09;
											}
										}
										else
										{
											thisRenderer.clip = clip08;
										}
									}
									else
									{
										thisRenderer.clip = clip07;
									}
								}
								else
								{
									thisRenderer.clip = clip06;
								}
							}
							else
							{
								thisRenderer.clip = clip05;
							}
						}
						else
						{
							thisRenderer.clip = clip04;
						}
					}
					else
					{
						thisRenderer.clip = clip03;
					}
				}
				else
				{
					thisRenderer.clip = clip02;
				}
			}
			else
			{
				thisRenderer.clip = clip01;
			}
		}
		else
		{
			// Saved value 0, which is also the result when the key has never been written.
			thisRenderer.clip = clip00;
		}
	}
}
