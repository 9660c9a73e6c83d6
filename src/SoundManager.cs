using UnityEngine;

public class SoundManager : MonoBehaviour 
{
	public AudioClip dayMusic;				//music by day
	public AudioClip nightMusic;			//music by night
	public AudioClip nukeMusic;				//music once the nuke is set off
	public AudioClip deadMusic;				//music of the end scene
	public AudioClip[] longZombieMoans;		//moans of the horde at nightfall
	public AudioClip[] shortZombieMoans;	//moans of a single zombie
	public AudioClip zombieBite;			//a zombie's bite
	public AudioClip zombieHurt;			//a hurt zombie

	public void PlayDayMusic()
	{
		PlayMusic(dayMusic);
	}

	public void PlayNightMusic()
	{
		PlayMusic(nightMusic);
	}

	public void PlayNukeMusic()
	{
		PlayMusic(nukeMusic);
	}

	public void PlayDeadMusic()
	{
		PlayMusic(deadMusic);
	}

	public void PlayRandomLongZombieMoan()
	{
		audio.PlayOneShot(longZombieMoans[Random.Range(0, longZombieMoans.Length)]);
	}

	public void PlayRandomShortZombieMoan()
	{
		audio.PlayOneShot(shortZombieMoans[Random.Range(0, shortZombieMoans.Length)]);
	}

	public void PlayZombieBite()
	{
		audio.PlayOneShot(zombieBite);
	}

	public void PlayZombieHurt()
	{
		audio.PlayOneShot(zombieHurt);
	}

	//one piece of music at a time, looping
	private void PlayMusic(AudioClip music)
	{
		audio.clip = music;
		audio.loop = true;
		audio.Play();
	}
}
