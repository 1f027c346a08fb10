using System;
using System.Text;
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

        private static byte[] DetailedBlock(int aNumber, byte aFill, int aChecksumDelta)
        {
            var block = new byte[256];
            Encoding.ASCII.GetBytes("R" + aNumber.ToString("X4")).CopyTo(block, 0);
            int sum = 0;
            for (int i = 5; i <= 250; i++)
            {
                block[i] = aFill;
                sum += aFill;
            }
            block[250] = 0x0F;
            sum += 0x0F - aFill;
            Encoding.ASCII.GetBytes((sum + aChecksumDelta).ToString("X4")).CopyTo(block, 251);
            block[255] = 13;
            return block;
        }

        [Fact]
        public void DetailedBlockChecksumIsTheSumOfItsDataBytes()
        {
            var good = Assert.IsType<CDLAnswerDetailedData>(CDLAnswer.Create(new ByteBuffer(DetailedBlock(3, 1, 0))));
            Assert.True(good.IsCheckSumValid);
            Assert.Equal(246, good.Block.Length);
            var bad = (CDLAnswerDetailedData)CDLAnswer.Create(new ByteBuffer(DetailedBlock(3, 1, 1)));
            Assert.False(bad.IsCheckSumValid);
        }
    }
}
