using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    public class VideoTests
    {
        [Fact]
        public void TheIntroRunsItsLengthWithItsSubtitlesAtTheirTimesThenTheSceneAfterItOpens()
        {
            // The scene opens about a second after the load; phrase 0 shows from 1 s to 5 s, phrase 1 from 6 s, the movie runs 10 s.
            string output = new GameRun().Play(GameRun.AfterNewPlayer("load video", "wait 3", "show TextSubTitle", "wait 5.5", "show TextSubTitle", "wait 4"));
            int first = output.IndexOf("TextSubTitle: active=True position=(0.0, -2.8, 1.0) scale=(1.0, 1.0, 1.0) text=\" Intro phraze 0\"");
            int second = output.IndexOf("TextSubTitle: active=True position=(0.0, -2.8, 1.0) scale=(1.0, 1.0, 1.0) text=\" Intro phraze 1\"");
            Assert.True(first > 0 && second > first);
            // The end closes the video as the skip button does; no scene is named after it, so the last one opens again.
            Assert.True(output.IndexOf("in mOnMouseDown Btn_skip_video", second) > second);
            Assert.Equal(2, Regex.Matches(output, @"\[scene\] video").Count);
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void TheSkipButtonEndsTheVideoEarly()
        {
            string output = new GameRun().Play(GameRun.AfterNewPlayer("load video", "wait 5", "click Btn_skip_video", "wait 2", "show VideoQuadScr"));
            Assert.Equal(2, Regex.Matches(output, @"\[scene\] video").Count);
            Assert.Contains("VideoQuadScr: active=True position=(0.0, 0.0, 10.0) scale=(17.8, 10.0, 1.0) texture=Intro", output);
        }
    }
}
