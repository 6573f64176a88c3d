using GameTest.GameObject.Interface;
using Xunit;

namespace HumansMustAnswer.Tests
{
    public class FaderTests
    {
        [Fact]
        public void FaderRisesWaitsAndFadesOut()
        {
            var fader = new FaderS();
            fader.Start(2f, false, 0.5f, 0f);
            fader.Update(0.25f);
            Assert.Equal(0.5f, fader.Alpha, 3);
            fader.Update(0.5f);
            Assert.Equal(1f, fader.Alpha, 3);
            fader.Update(0.6f);
            fader.Update(0.25f);
            Assert.Equal(0.5f, fader.Alpha, 3);
        }
    }
}
