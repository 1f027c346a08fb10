using System;
using BriteNo;
using Xunit;

namespace BriteNo.Tests
{
    // CDLProtocol against the logger stand-in over TCP on 127.0.0.1, as the program drives it.
    public class LoggerProtocolTests : IDisposable
    {
        private const string ID = "LOGGER01";
        private readonly LoggerStandIn.Logger _Device;
        private readonly CDLProtocol _Protocol;

        public LoggerProtocolTests()
        {
            _Device = new LoggerStandIn.Logger(ID, 3);
            _Device.Start(0);
            _Protocol = new CDLProtocol();
            _Protocol.Communicator = _Protocol.CreateCommunicator(new LoggerAddressTCPIP("127.0.0.1", _Device.Port));
        }

        public void Dispose()
        {
            try { _Protocol.Close(); } catch (Exception) { }
            _Device.Stop();
        }

        [Fact]
        public void ReadLoggerReadsIdentificationAndChannels()
        {
            LoggerRecord logger = _Protocol.ReadLogger(ID);
            Assert.Equal(ID, logger.LoggerID);
            Assert.Equal(4, logger.ChannelRecords.Count);
        }

        [Fact]
        public void ProgrammedCommentAndChannelNameAreReadBack()
        {
            LoggerRecord oldValues = _Protocol.ReadLogger(ID);
            LoggerRecord newValues = _Protocol.ReadLogger(ID);
            newValues._Comment = "Boiler room";
            newValues.ChannelRecords[0]._Name = "WATER";
            _Protocol.ProgramLogger(oldValues, newValues, false);

            LoggerRecord readBack = _Protocol.ReadLogger(ID);
            Assert.Equal("Boiler room", readBack.Comment.Trim());
            Assert.Equal("WATER", readBack.ChannelRecords[0].Name);
        }

        [Fact]
        public void ErrorAnswerIsReported()
        {
            _Protocol.Open(ID);
            var error = Assert.ThrowsAny<Exception>(() => _Protocol.SendReadCommand(new CDLCommandReadChannelComment(9)));
            Assert.Equal(BriteNo.Properties.Resources.LoggerReadFailed, error.Message);
        }
    }
}
