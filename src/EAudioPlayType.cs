/// <summary>
/// Play mode argument of sdUICharacter.PlayAudio.
/// </summary>
public enum EAudioPlayType
{
	SOUNDONLY = 0,
}
