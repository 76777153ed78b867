/*
 * Keeps two AudioSources, both made in Awake. playMusic sets a clip looping on the music source.
 * Each Play_ method loads its clip from Resources/Sounds by name on every call and fires it once
 * on the sound source. Because Awake creates both sources, it must run before any play method.
 */
using UnityEngine;

/// <summary>
/// Plays each clip from Resources/Sounds by its name; the music loops on a source of its own.
/// </summary>
public class STSound : Singleton<STSound>
{
	public AudioClip _Pixelus_Temple_Screen_Loop_v01;
	AudioSource music;
	AudioSource sound;
	void Awake()
	{
		music = gameObject.AddComponent<AudioSource>();
		sound = gameObject.AddComponent<AudioSource>();
		_Pixelus_Temple_Screen_Loop_v01 = Resources.Load<AudioClip>("Sounds/Pixelus_Temple_Screen_Loop_v01");
	}
	public void playMusic(AudioClip clip)
	{
		music.clip = clip;
		music.loop = true;
		music.Play();
	}
	void Play(string clip)
	{
		sound.PlayOneShot(Resources.Load<AudioClip>("Sounds/" + clip));
	}
	public void Play_UI_General_Click_02(int id = -1)
	{
		Play("UI_General_Click_02");
	}
	public void Play_UI_Menu_Click_01c(int id = -1)
	{
		Play("UI_Menu_Click_01c");
	}
	public void Play_Pixelus_Inside_Temple_v01()
	{
		Play("Pixelus_Inside_Temple_v01");
	}
	public void Play_Pixelus_Temple_Screen_v01()
	{
		Play("Pixelus_Temple_Screen_v01");
	}
	public void Play_Island___Lightning_02c()
	{
		Play("Island___Lightning_02c");
	}
	public void Play_Island___Lightning_03d()
	{
		Play("Island___Lightning_03d");
	}
}
