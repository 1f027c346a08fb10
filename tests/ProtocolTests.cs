using System;
using BriteNo;
using SelmeVia;
using Xunit;

namespace BriteNo.Tests
{
    // The logger's commands and answers as the program frames and decodes them.
    public class ProtocolTests
    {
        private static ByteBuffer Reply(string aText)
        {
            return new ByteBuffer(aText);
        }

        private static string Sent(CDLCommand aCommand)
        {
            return aCommand.Data.ToString();
        }

        [Fact]
        public void CommandsAreFramedWithStarsLetterFieldsAndCarriageReturn()
        {
            Assert.Equal("**D20240131235959\r", Sent(new CDLCommandWriteDateAndTime(new DateTime(2024, 1, 31, 23, 59, 59))));
            Assert.Equal("**N2\r", Sent(new CDLCommandReadChannelPulseCounter(2)));
            Assert.Equal("**I\r", Sent(new CDLCommandReadLoggerIdentification()));
            // A whole day is 24 hours, in tenths of an hour.
            Assert.Equal("**A4240H\r", Sent(new CDLCommandWriteMeasuringInterval(4, TimeSpan.FromDays(1))));
        }

        [Fact]
        public void DoubleFieldsAreAlwaysEightCharacters()
        {
            Assert.Equal("1.500000", CDLCommand.GetDoubleFValue(1.5));
            Assert.Equal("3.000000", CDLCommand.GetDoubleFValue(3));
            Assert.Equal(8, CDLCommand.GetDoubleFValue(-12345.678901).Length);
        }

        [Fact]
        public void ChannelMaskIsTwoHexDigitsAndCountsItsChannels()
        {
            ChannelMask mask = (byte)(ChannelMask.D1 | ChannelMask.A1 | ChannelMask.A4);
            Assert.Equal("91", mask.ToString());
            Assert.Equal(3, mask.ActiveCount);
        }

        [Fact]
        public void AnswerFieldsAreDecoded()
        {
            var ident = Assert.IsType<CDLAnswerLoggerIdentification>(CDLAnswer.Create(Reply("IArea1   Site1   Log1    \r")));
            Assert.Equal("Area1", ident.Area);
            Assert.Equal("Site1", ident.Site);
            Assert.Equal("Log1", ident.Logger);

            var clock = Assert.IsType<CDLAnswerDateAndTime>(CDLAnswer.Create(Reply("D20240131235959\r")));
            Assert.Equal(new DateTime(2024, 1, 31, 23, 59, 59), clock.DateTime);
            Assert.Equal(LoggerDateAndTimeRequest.LoggerDateAndTime, clock.Request);

            var counter = Assert.IsType<CDLAnswerChannelPulseCounter>(CDLAnswer.Create(Reply("N1" + "80000010" + "\r")));
            Assert.Equal(-16, counter.Value);
            Assert.False(counter.IsError);
            // The sign is the top bit alone; the 31 bits below it are the magnitude.
            Assert.Equal(-0x48000010, ((CDLAnswerChannelPulseCounter)CDLAnswer.Create(Reply("N1" + "C8000010" + "\r"))).Value);
        }

        [Fact]
        public void BadClockFieldGivesMinValueAndErrorTextIsAnError()
        {
            var clock = (CDLAnswerDateAndTime)CDLAnswer.Create(Reply("D2024xx31235959\r"));
            Assert.Equal(DateTime.MinValue, clock.DateTime);
            Assert.True(CDLAnswer.Create(Reply("DError!\r")).IsError);
        }

        [Fact]
        public void UnknownAnswerLetterIsRejected()
        {
            var ex = Assert.Throws<Exception>(() => CDLAnswer.Create(Reply("#123\r")));
            Assert.Contains("#123", ex.Message);
        }
    }
}
