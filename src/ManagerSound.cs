/*
 * Plays audio clips loaded from Resources on a fixed bank of AudioSource components and treats
 * each array index as a channel: 0 for background music, 1 for dialogue, 2 to 5 for looping
 * ambience and 6 to 15 for effects. PlaySound loads a clip by kind, picks a channel, starts it,
 * sets its volume from the current scene settings and passes the channel and a duration to
 * sound_play_ctrl. The stop and soft-stop calls record in stop_bg_reason why background music
 * ended. CallBackEndPlayingBgAudio passes that reason to an external handler before it chooses and
 * starts the next background track. InitSettingAudioSystem must run before any other call, because
 * every method indexes the cached source array.
 */
using UnityEngine;
using UnityEngine.SceneManagement;






public static class ManagerSound
{
    /// <summary>
    /// Sound types of PlaySound; atomic is a one-shot effect.
    /// </summary>
    public enum En_soundOutLoop { atomic = 2 };

	/// <summary>
	/// Loop channels run from Loop_Channel to Loop_Channel+3 (2 to 5) and effect channels from
	/// EffSnd_Channel to EffSnd_Channel+9 (6 to 15), so together they fill the 16 channels counted
	/// by DEF_Max_Count_Sound_Channels.
	/// </summary>
	public static readonly byte DEF_Posit_Bg_Channel=0;
	public static readonly byte DEF_Posit_Dlg_Channel=1;
    public static readonly byte DEF_Posit_Loop_Channel = 2;
    public static readonly byte DEF_Posit_EffSnd_Channel = 6;
    public static readonly int DEF_Count_LoopSound_Channels = 4;
    public static readonly int DEF_Count_EffectSound_Channels = 10;
    public static readonly int DEF_Max_Count_Sound_Channels = 16;

    private static GameObject ObjAudioSystem;
    public static sound_play_ctrl PscriptSoundCtrl;
    /// <summary>
    /// Indexed by channel number, so the object must carry at least 16 AudioSource components in
    /// the order the channel constants assume.
    /// </summary>
    private static AudioSource[] BufAudioSources;

    /// <summary>
    /// When true, the next background track is the single number returned for the scene; when
    /// false, playback cycles through the scene's space-separated list.
    /// </summary>
    public static bool bCrossLocationBg = true;
    /// <summary>
    /// Holds the current background resource name as "bg" plus two digits, e.g. "bg07"; the cycling
    /// branch of CallBackEndPlayingBgAudio parses everything after the first two characters.
    /// </summary>
    private static string CurBgName;
    /// <summary>
    /// Records why background music ended (end, stop or soft_stop); it is reset to end when a new
    /// track starts and is handed to the external next-track handler.
    /// </summary>
    public static En_type_ending_bg stop_bg_reason = En_type_ending_bg.end; 

    public static void InitSettingAudioSystem(GameObject ObjAudioSyst)
    {
        ObjAudioSystem = ObjAudioSyst;
        PscriptSoundCtrl = ObjAudioSystem.GetComponent<sound_play_ctrl>();
        BufAudioSources = ObjAudioSystem.GetComponents<AudioSource>();

        CurBgName = "main_menu";
    }

    /// <summary>
    /// Returns the channel that started playing, or 255 when the clip is missing or no channel is
    /// free. Type 0 is background, 1 looping ambience, 2 effect and 3 dialogue; any other type
    /// returns 255.
    /// </summary>
    public static byte PlaySound(string NameSound,byte type = 2)
    {
		AudioClip BufClip;
        if (type == 0)
        {
            // Deleting "bg" leaves the track number, e.g. "bg07" becomes "07", which byte.Parse
            // later turns into 7 for the length lookup.
            string num_bg = NameSound.Replace("bg", "");
            if (BufAudioSources[DEF_Posit_Bg_Channel].isPlaying)
            {
                BufAudioSources[DEF_Posit_Bg_Channel].Stop();
            }
            BufClip = Resources.Load("Sound/bg/" + NameSound, typeof(AudioClip)) as AudioClip;
            
			if (BufClip!=null) {
                CurBgName = NameSound;
                BufAudioSources[DEF_Posit_Bg_Channel].clip=BufClip;
				BufAudioSources[DEF_Posit_Bg_Channel].Play();

                if (SceneManager.GetActiveScene().name == "main_menu")
                {
                  // The duration passed to the controller is the table length plus a gap: 2.2
                  // seconds in the main_menu scene and 20 seconds elsewhere, so a 120-second track
                  // gives 122.2 or 140.
                  PscriptSoundCtrl.StartPlaying(DEF_Posit_Bg_Channel, UserDefinedClass.GetBgMusicLength(byte.Parse(num_bg)) + 2.2f);  
                }
                else
                {
                    PscriptSoundCtrl.StartPlaying(DEF_Posit_Bg_Channel, UserDefinedClass.GetBgMusicLength(byte.Parse(num_bg)) + 20f);
                }
                
                // The first background start of the session uses the stored start volume and sets
                // the flag; stop_bg_reason is reset to end only on later starts.
                if (!ManagerGlobaLFunc.b_musicVolume_atstart) {
                    ManagerGlobaLFunc.b_musicVolume_atstart = true;
                    BufAudioSources[DEF_Posit_Bg_Channel].volume = ManagerGlobaLFunc.musicVolume_atStart;
                } else {
                    if (ManagerGlobaLFunc.PStrCurThrowScenes != null) {
                        if (!ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting) {
                            BufAudioSources[DEF_Posit_Bg_Channel].volume = ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume;
                        } else {
                            BufAudioSources[DEF_Posit_Bg_Channel].volume = 0f;
                        }
                    } else {
                        // Without scene settings the music falls back to a fixed volume of 0.15.
                        BufAudioSources[DEF_Posit_Bg_Channel].volume = 0.15f;
                    }
                    stop_bg_reason = En_type_ending_bg.end;
                }

                return DEF_Posit_Bg_Channel;
			} else {
				return 255;
			}
        }
        else {
			if(type==1)
		    {
                // Takes the first idle loop channel; if the clip fails to load there, the method
                // returns 255 without trying other channels.
                for (int i = 0; i < DEF_Count_LoopSound_Channels; i++)
			    {
				    if (!BufAudioSources[DEF_Posit_Loop_Channel + i].isPlaying)
				    {
					    BufClip=Resources.Load("Sound/loop/"+NameSound, typeof(AudioClip)) as AudioClip;
                        if (BufClip != null)
					    {
                            BufAudioSources[DEF_Posit_Loop_Channel + i].clip = BufClip;
						    BufAudioSources[DEF_Posit_Loop_Channel + i].loop=true;
						    BufAudioSources[DEF_Posit_Loop_Channel + i].Play();

						    // Volume comes from the scene settings, so PStrCurThrowScenes must be
						    // set before loop, effect or dialogue sounds play; muting here means
						    // zero volume rather than AudioSource.mute.
						    if (!ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting) {
                                BufAudioSources[DEF_Posit_Loop_Channel + i].volume = ManagerGlobaLFunc.PStrCurThrowScenes.ambientVolume;
						    } else {
							    BufAudioSources[DEF_Posit_Loop_Channel + i].volume=0;
						    }
						    return (byte)(DEF_Posit_Loop_Channel+i);
					    }
					    return 255;
				    }
			    }
			    return 255;
		    }
            else
			{
			   if(type==2)
			   {
                    // Searches channels 7 to 15 because the offset starts at 1; as with loops, a
                    // missing clip ends the search at the first idle channel.
                    for (int i = 1; i < DEF_Count_EffectSound_Channels; i++)
				    {
					    if (!BufAudioSources[DEF_Posit_EffSnd_Channel + i].isPlaying)
					    {
						    BufClip=Resources.Load("Sound/effects/"+NameSound, typeof(AudioClip)) as AudioClip;
                            if (BufClip != null)
						    {
							    BufAudioSources[DEF_Posit_EffSnd_Channel + i].clip=BufClip;
							    BufAudioSources[DEF_Posit_EffSnd_Channel + i].Play();
							
							    // The controller gets the clip length plus 0.1 seconds, e.g. 1.6
							    // for a 1.5-second clip.
							    PscriptSoundCtrl.StartPlaying((byte)(DEF_Posit_EffSnd_Channel+i),BufClip.length+0.1f);
							
							    if(!ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting)
							    {
							      BufAudioSources[DEF_Posit_EffSnd_Channel + i].volume=ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume;
							    }
							    else
							    {
							      BufAudioSources[DEF_Posit_EffSnd_Channel + i].volume=0;
							    }
							    return (byte)(DEF_Posit_EffSnd_Channel+i);
						    }
						    return 255;
					    }
				    }
				    return 255;
			    }
                else
				{
					if(type==3)
					{
					    // Dialogue clips are loaded from a folder under the current language, so
					    // the same name resolves to a different clip for each language.
					    BufClip=Resources.Load(UserDefinedClass.CurLanguage+"/Voices/Dialogs/"+NameSound, typeof(AudioClip)) as AudioClip;
                        if (BufClip != null)
						{
                            // Any dialogue still playing on channel 1 is stopped with the callback
                            // disabled before the new line replaces it.
                            StopSound(1, false);
                            
							BufAudioSources[DEF_Posit_Dlg_Channel].clip=BufClip;
							BufAudioSources[DEF_Posit_Dlg_Channel].Play();

							PscriptSoundCtrl.StartPlaying(DEF_Posit_Dlg_Channel,BufClip.length+0.1f);
									
							// Dialogue volume is the effects volume plus 0.2, e.g. 0.5 gives 0.7,
							// and is set to zero when ambience is muted.
							if(!ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting)
							{
							  BufAudioSources[DEF_Posit_Dlg_Channel].volume=ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume+0.2f;
							}
							else
							{
							  BufAudioSources[DEF_Posit_Dlg_Channel].volume=0;
							}
							return DEF_Posit_Dlg_Channel;
						}
						return 255;
					}
                }
                return 255;
            }
		}
    }

    /// <summary>
    /// Cancels every soft fade in the controller first, then hard-stops all 16 channels without
    /// callbacks.
    /// </summary>
    public static void StopAllEff_Ambient_Bg_Sound()
    {
        PscriptSoundCtrl.StopAllSoftStopping();
        for(byte ch = 0; ch < DEF_Max_Count_Sound_Channels;ch++)
        {
            StopSound(ch, false);
        }
    }

    /// <summary>
    /// Channel numbers of 16 or more are ignored. Only channels 0 and 1 are reported to the
    /// controller; loop and effect channels are only stopped at the source.
    /// </summary>
    private static void StopSound(byte chNum,bool b_enable_callback)
    {
        if (chNum >= DEF_Max_Count_Sound_Channels)
        {
            return;
        }

        if(BufAudioSources[chNum].isPlaying)
            BufAudioSources[chNum].Stop();

        if(chNum == 0)//bg
        {
            // A hard stop during a normally ending track is recorded as stop, while an earlier
            // soft_stop is kept, so the next-track handler receives different reasons for the two
            // cases.
            if(stop_bg_reason==En_type_ending_bg.end)
            {
                stop_bg_reason = En_type_ending_bg.stop;
            }

            PscriptSoundCtrl.StopPlaying(chNum, b_enable_callback);
        }
        else if(chNum == 1)// dialog
        {
            PscriptSoundCtrl.StopPlaying(chNum, b_enable_callback);
        }

    }

    /// <summary>
    /// The background channel is stopped without the callback when it was soft-stopped; every other
    /// case enables the callback.
    /// </summary>
    public static void StopSound(byte chNum)
    {
        if ((chNum == DEF_Posit_Bg_Channel) && (stop_bg_reason == En_type_ending_bg.soft_stop))//bg
        {
            StopSound(chNum, false); return;
        }
        StopSound(chNum, true);
    }

    public static void SoftStopSound(byte num_ch)
    {
        // Only loop channel numbers 2 through 5 are accepted; anything else returns silently, and idle
        // channels are left alone.
        if((num_ch <DEF_Posit_Loop_Channel)||(num_ch >=DEF_Posit_Loop_Channel + DEF_Count_LoopSound_Channels))
        {
            return;
        }

        if (BufAudioSources[num_ch].isPlaying)
        {
            PscriptSoundCtrl.StartSoftStoppingLoopSound(num_ch);
        }
    }

    public static void SoftStopBgMusic()//bg
    {
        // The reason is set before the playing check, so it changes even when no music is playing.
        stop_bg_reason = En_type_ending_bg.soft_stop;
        if (BufAudioSources[0].isPlaying)
        {
            PscriptSoundCtrl.StartSoftStoppingBgMusic();
        }
    }

    /// <summary>
    /// With bmute true, each category not muted in scene settings is scaled by kdecrease, e.g.
    /// musicVolume 0.5 and kdecrease 0.3 give 0.15. With bmute false the stored volumes return and
    /// kdecrease is ignored. The dialogue channel is never touched.
    /// </summary>
    public static void MuteBgAndAllSoundsExceptDlg(bool bmute,float kdecrease)
    {
        if (bmute)
        {
            if (!ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting)
            {
                BufAudioSources[DEF_Posit_Bg_Channel].volume = ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume * kdecrease;
            }

            if (!ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting)
            {
                for(int i=0;i<DEF_Count_LoopSound_Channels;i++)
                {
                    BufAudioSources[DEF_Posit_Loop_Channel+i].volume = ManagerGlobaLFunc.PStrCurThrowScenes.ambientVolume * kdecrease;
                }
            }

            if (!ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting)
            {
                for (int i = 0; i < DEF_Count_EffectSound_Channels; i++)
                {
                    BufAudioSources[DEF_Posit_EffSnd_Channel + i].volume = ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume * kdecrease;
                }
            }
                
        }
        else
        {
            if(!ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting)
            {
                BufAudioSources[DEF_Posit_Bg_Channel].volume=ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume;
            }

            if(!ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting)
            {
                for(int i=0;i<DEF_Count_LoopSound_Channels;i++)
                {
                    BufAudioSources[DEF_Posit_Loop_Channel + i].volume = ManagerGlobaLFunc.PStrCurThrowScenes.ambientVolume;
                }
            }

            if(!ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting)
            {
                for(int i=0;i<DEF_Count_EffectSound_Channels;i++)
                {
                    BufAudioSources[DEF_Posit_EffSnd_Channel + i].volume = ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume;
                }
            }
        }
    }

    /// <summary>
    /// Chooses and starts the next background track based on the handler result: -1 picks from the
    /// active scene's music list, -2 plays nothing, and any other value is used directly as the
    /// track number.
    /// </summary>
    public static void CallBackEndPlayingBgAudio()
    {
        AudioClip NextPlayBg;
        string path_bg;
        int Num_bg=0;

        int NumNextBg=ManagerGlobaLFunc.GetNextSpecialBgMusicHandler(stop_bg_reason); //External handler

        if(NumNextBg==-1)
        {
			bool bSex;
            if (bCrossLocationBg)
            {
                // Here the scene lookup string is parsed whole as one number, so it must hold a
                // single value.
                Num_bg = int.Parse(UserDefinedClass.CGetMusicBgDiapazon(SceneManager.GetActiveScene().name,out bSex));
                if (Num_bg > 9)
                {
                    path_bg="Sound/bg/bg"+Num_bg.ToString();
                }
                else
                {
                    path_bg="Sound/bg/bg0"+Num_bg.ToString();
                }
                Debug.Log("next bg music : "+path_bg);
                NextPlayBg=Resources.Load(path_bg, typeof(AudioClip)) as AudioClip;
            }
            else
            {
                // Strips the first two characters of the current name ("bg12" gives 12) to find
                // the current track in the list.
                Num_bg=int.Parse(CurBgName.Substring(2));
                string[] numbers = UserDefinedClass.CGetMusicBgDiapazon(SceneManager.GetActiveScene().name,out bSex).Split(new char[]{' '});
                int i=0;
                for(i=0;i<numbers.Length;i++)
                {
                    if(int.Parse(numbers[i])==Num_bg)
                    {
                        break;
                    }
                }

                // Advances to the next entry with wrap-around: with the list "3 5 8", current 5
                // gives 8 and current 8 gives 3. A current track that is not in the list restarts
                // at the first entry.
                if(i!=numbers.Length)
                {
                    i=i+1;
                    i=i%numbers.Length;
                    Num_bg=int.Parse(numbers[i]);
                }
                else
                {
                    Num_bg=int.Parse(numbers[0]);
                }

                // Numbers below 10 get a leading zero, so 7 loads "Sound/bg/bg07" and 12 loads
                // "Sound/bg/bg12".
                if (Num_bg > 9)
                {
                    path_bg="Sound/bg/bg"+Num_bg.ToString();
                }
                else
                {
                    path_bg="Sound/bg/bg0"+Num_bg.ToString();
                }
                NextPlayBg=Resources.Load(path_bg, typeof(AudioClip)) as AudioClip;
            }
        }
        else
        if(NumNextBg!=-2)
        {
            if (NumNextBg > 9)
            {
                path_bg="Sound/bg/bg"+NumNextBg.ToString();
            }
            else
            {
                path_bg="Sound/bg/bg0"+NumNextBg.ToString();
            }

            NextPlayBg=Resources.Load(path_bg, typeof(AudioClip)) as AudioClip;
            Num_bg=NumNextBg;
        }
        else
        {
            NextPlayBg=null;
        }

        // When no clip loads or the handler returned -2, nothing plays, CurBgName keeps the old
        // track and the reason is not reset.
        if(NextPlayBg!=null)
        {
            if (Num_bg > 9)
            {
                CurBgName="bg"+Num_bg.ToString();
            }
            else
            {
                CurBgName="bg0"+Num_bg.ToString();
            }
            BufAudioSources[0].clip=NextPlayBg;
            BufAudioSources[0].Play();
				
            if(ManagerGlobaLFunc.PStrCurThrowScenes!=null)
            {
                if(!ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting)
                {
                    BufAudioSources[DEF_Posit_Bg_Channel].volume=ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume;
                }
                else
                {
                    BufAudioSources[DEF_Posit_Bg_Channel].volume=0;
                }
            }
            else
            {
                BufAudioSources[0].volume=0.15f;
            }
            stop_bg_reason = En_type_ending_bg.end;

            // Handler-chosen tracks get a 0.2-second gap; scene-chosen tracks use the same 2.2 or
            // 20 second gaps as PlaySound.
            if(NumNextBg!=-1)
            {
                PscriptSoundCtrl.StartPlaying(0, UserDefinedClass.GetBgMusicLength((byte)Num_bg) + 0.2f);
            }
            else
            {
                if (SceneManager.GetActiveScene().name == "main_menu")
                {
                    PscriptSoundCtrl.StartPlaying(0, UserDefinedClass.GetBgMusicLength((byte)Num_bg) + 2.2f);
                }
                else
                {
                    PscriptSoundCtrl.StartPlaying(0, UserDefinedClass.GetBgMusicLength((byte)Num_bg) + 20f);
                }
            }
        }
    }

    /// <summary>
    /// Sets the background channel directly and bypasses the scene settings; the next track start
    /// overwrites this value.
    /// </summary>
    public static void SetVolumeBgMusic(float volume)
    {
        BufAudioSources[0].volume=volume;
    }

    public static float GetVolumeBgMusic()
    {
        return BufAudioSources[0].volume;
    }

    public static void SetVolumeEffectSounds(float volume)
    {
        for (int i = 0; i < DEF_Count_EffectSound_Channels; i++)
        {
            BufAudioSources[DEF_Posit_EffSnd_Channel + i].volume = volume;
        }
    }

    public static void SetVolumeLoopSounds(float volume)
    {
        for (int i = 0; i < DEF_Count_LoopSound_Channels; i++)
        {
            BufAudioSources[DEF_Posit_Loop_Channel + i].volume = volume;
        }
    }

    /// <summary>
    /// Reads only the first loop channel as the value for all of them.
    /// </summary>
    public static float GetVolumeLoopSounds()
    {
        return BufAudioSources[DEF_Posit_Loop_Channel].volume;
    }

    /// <summary>
    /// Mute flags are separate from the volume-based muting driven by scene settings; a channel is
    /// silent if either one applies.
    /// </summary>
    public static void SetMuteBgMusic(bool mute)
    {
        BufAudioSources[DEF_Posit_Bg_Channel].mute = mute;
    }

    /// <summary>
    /// Covers all ten effect channels, 6 to 15, including channel 6, which PlaySound does not
    /// assign.
    /// </summary>
    public static void SetMuteEffSounds(bool mute)
    {
        for (int i = 0; i < DEF_Count_EffectSound_Channels; i++)
        {
            BufAudioSources[DEF_Posit_EffSnd_Channel + i].mute = mute;
        }
    }
    
    public static void SetMuteAmbient(bool mute)
    {
        for (int i = 0; i < DEF_Count_LoopSound_Channels; i++)
        {
            BufAudioSources[DEF_Posit_Loop_Channel + i].mute = mute;
        }
    }
}
