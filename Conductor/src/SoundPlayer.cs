/*
 * Fetches an audio file's bytes through a server command, plays them from a memory stream, and
 * keeps the framework player so stop can halt and release it.
 */
using System.IO;
using System.Media;

using ServerInterface;
using Solmevo.Utility;

namespace Conductor {
  public class SoundPlayer {

    private string fileToPlay;
    private System.Media.SoundPlayer myPlayer;

    public SoundPlayer(string fileName) {
      this.fileToPlay = fileName;
    }

    /// <summary>
    /// Returns true only when the command reports success and returns bytes; a failed command, null
    /// bytes or any thrown exception gives false.
    /// </summary>
    public bool play() {
      try {

        byte[] file_contents;
        if (new GetAudioFileCommand(fileToPlay).send(out file_contents) == APIMessage.ErrorCodes.Success) {
          if (file_contents != null) {
            using (MemoryStream ms = new MemoryStream(file_contents)) {
              myPlayer = new System.Media.SoundPlayer(ms);
              myPlayer.Load();    // read the stream before it closes; Mono loads it on Play's own thread
              myPlayer.Play();
            }
            return true;
          }
        }

        return false;
      }
      catch {
        return false;
      }
    }

    public void stop() {
      myPlayer.Stop();
      myPlayer.Dispose();
      myPlayer = null;
    }

  }
}
