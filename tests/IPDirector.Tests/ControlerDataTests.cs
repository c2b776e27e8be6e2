using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using LogicErrorServer = TORBETOR.IPDirector.Logic.LogicErrorServer;
using Xunit;

namespace IPDirector.Tests
{
    // 016 and 018: the controller data library maps the Logic values that the setup configurator pages show.
    public class ControlerDataTests
    {
        // Remote clients page (RemoteClient.From): the client mode held by the Logic layer reaches the page through the
        // remote enum conversion that CtrlStaticInternal finds by its interface, and goes back unchanged.
        [Fact]
        public void RemoteClientModesConvertByNameBothWays()
        {
            ICtrlRemoteEnumConversionInternalStatic conversion = CtrlStaticInternal.Instance.RemoteEnumConversionInternalStatic;

            Assert.NotNull(conversion);
            Assert.Equal(CtrlClientModes.Storage, conversion.ConvertLogicClientModes(ClientModes.Storage));
            Assert.Equal(CtrlClientModes.APIProxy, conversion.ConvertLogicClientModes(ClientModes.APIProxy));
            Assert.Equal(CtrlClientModes.Ipdirector, conversion.ConvertLogicClientModes(ClientModes.Ipdirector));
            Assert.Equal(ClientModes.Storage, conversion.ConvertCtrlClientModes(CtrlClientModes.Storage));
            Assert.Equal(ClientModes.APIProxy, conversion.ConvertCtrlClientModes(CtrlClientModes.APIProxy));
        }

        // Drag and drop (ConvertLogicExchangeObjectType): a rushes-notes line or group keeps its type on the controller side.
        [Fact]
        public void RushesNotesExchangeTypesConvertToTheController()
        {
            ICtrlDragDropManagementSLConversionInternalStatic conversion = CtrlStaticInternal.Instance.DragDropManagementSLEnumConversion;

            Assert.Equal(TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.RUSHES_NOTES_LINE,
                conversion.ConvertLogicExchangeObjectType(TORBETOR.IPDirector.Logic.LogicDragDropManagement.LogicExchangeObjectType.RUSHES_NOTES_LINE));
            Assert.Equal(TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.RUSHES_NOTES_GROUP,
                conversion.ConvertLogicExchangeObjectType(TORBETOR.IPDirector.Logic.LogicDragDropManagement.LogicExchangeObjectType.RUSHES_NOTES_GROUP));
        }

        // Channel lists (ChannelInfo.From): a channel that was never given a default name (NULL in the database) still
        // brings its playlist, asset and fill-key fields to the controller channel.
        [Fact]
        public void ChannelWithoutDefaultNameKeepsItsOtherFields()
        {
            ILogicChannelInfo logic = LogicFactory.Instance.CreateILogicChannelInfo("ControlerDataTests");
            logic.DefaultName = null;
            logic.MSListID = 7;
            logic.AssetID = 12;
            logic.FillKeyID = 3;
            ICtrlChannelInfoInternal channel = (ICtrlChannelInfoInternal)CtrlFactory.Instance.CreateICtrlChannelInfo("ControlerDataTests");

            channel.From(logic);

            Assert.Equal(7, channel.MSListID);
            Assert.Equal(12, channel.AssetID);
            Assert.Equal(3, channel.FillKeyID);
        }

        // Convert playlist settings (DataTimelineConvertPlaylist.From/To): the audio layout chosen on the Logic side
        // reaches the controller as the same layout and goes back unchanged.
        [Fact]
        public void ConvertPlaylistKeepsItsAudioConfigurationBothWays()
        {
            ILogicDataTimelineConvertPlaylist logic = LogicFactory.Instance.CreateILogicDataTimelineConvertPlaylist("ControlerDataTests");
            logic.AudioConfiguration = LogicAudioConfiguration.CONFIG_8REC_2_TRACK_4_MONO;
            logic.SelectedStorage = LogicFactory.Instance.CreateILogicDataTimelineStorage("ControlerDataTests");
            ICtrlDataTimelineConvertPlaylistInternal convert = (ICtrlDataTimelineConvertPlaylistInternal)CtrlFactory.Instance.CreateICtrlDataTimelineConvertPlaylist("ControlerDataTests");

            convert.From(logic);

            Assert.Equal(CIPRemoteConstants.AudioConfiguration.CFG_8_REC_2_TRACK_4_MONO, convert.AudioConfiguration);
            Assert.Equal(LogicAudioConfiguration.CONFIG_8REC_2_TRACK_4_MONO, convert.To().AudioConfiguration);
        }

        // Users page (User.From): the configuration's refresh hands each loaded user its Logic user again
        // (ObservableCollection.From updates the items it already holds); the user keeps its profiles once.
        [Fact]
        public void UserRefreshedFromItsLogicUserKeepsEachProfileOnce()
        {
            ILogicUser logic = LogicFactory.Instance.CreateILogicUser("ControlerDataTests");
            logic.UserProfileIDs.Add(1);
            logic.UserProfileIDs.Add(2);
            ICtrlUserInternal user = (ICtrlUserInternal)CtrlFactory.Instance.CreateICtrlUser("ControlerDataTests");

            user.From(logic);
            user.From(logic);

            Assert.Equal(new List<int> { 1, 2 }, user.To().UserProfileIDs);
        }

        // Error console (ErrorMsg.From): a message with an error code that follows one without keeps its own date and code.
        [Fact]
        public void ErrorMessageWithCodeAfterOneWithoutIsCopied()
        {
            ICtrlErrorMsgInternal message = (ICtrlErrorMsgInternal)CtrlFactory.Instance.CreateICtrlErrorMsg("ControlerDataTests");
            message.From(new LogicErrorServer.ErrorMsg(Guid.NewGuid(), new DateTime(2020, 1, 1), "no code", false, false));
            LogicErrorServer.ErrorCode code = new LogicErrorServer.ErrorCode(5, LogicErrorServer.LogicUserMessageType.Error, false, false, false);

            message.From(new LogicErrorServer.ErrorMsg(Guid.NewGuid(), "ControlerDataTests", code, new DateTime(2021, 2, 2), false));

            Assert.Equal(new DateTime(2021, 2, 2), message.Date);
            Assert.NotNull(message.ErrorCode);
        }

        // Window layouts (LayoutForm.Set): a copied layout restores the window at its saved normal position.
        [Fact]
        public void CopiedLayoutFormKeepsItsNormalPosition()
        {
            TORBETOR.IPDirector.Controler.CtrlData.LayoutForm saved = (TORBETOR.IPDirector.Controler.CtrlData.LayoutForm)CtrlFactory.Instance.CreateICtrlLayoutForm("ControlerDataTests");
            saved.NormalLocX = 100;
            saved.NormalLocY = 50;
            TORBETOR.IPDirector.Controler.CtrlData.LayoutForm copy = (TORBETOR.IPDirector.Controler.CtrlData.LayoutForm)CtrlFactory.Instance.CreateICtrlLayoutForm("ControlerDataTests");

            copy.Set(saved);

            Assert.Equal(100, copy.NormalLocX);
            Assert.Equal(50, copy.NormalLocY);
        }

        // Autocomplete (AutoCompleteResult.To): a result loaded from the Logic and then set from another result
        // hands the Logic the value it holds now.
        [Fact]
        public void AutoCompleteResultGivesBackItsCurrentValue()
        {
            ICtrlAutoCompleteResultInternal result = (ICtrlAutoCompleteResultInternal)CtrlFactoryInternal.Instance.CreateICtrlResult("ControlerDataTests", CtrlResultType.Update, "news");
            result.From(LogicFactory.Instance.CreateILogicResult("ControlerDataTests", LogicResultType.Update, "news"));

            result.Set((ICtrlAutoCompleteResultInternal)CtrlFactoryInternal.Instance.CreateICtrlResult("ControlerDataTests", CtrlResultType.Update, "sport"));

            Assert.Equal("sport", result.To().Value);
        }

        // Filter field (FilterData.FilterToken): after the user typed a filter, a new token is assigned; the binding
        // that reads the field on the change notification shows the new token's filter, not the typed text.
        [Fact]
        public void FilterFieldShowsTheNewTokenWhenNotified()
        {
            TORBETOR.IPDirector.Controler.CtrlData.FilterData filter = (TORBETOR.IPDirector.Controler.CtrlData.FilterData)CtrlFactoryInternal.Instance.CreateICtrlFilterDataInternal("ControlerDataTests");
            ICtrlTokenInternal token = CtrlFactoryInternal.Instance.CreateICtrlToken("ControlerDataTests");
            token.Sons.Add(CtrlFactoryInternal.Instance.CreateICtrlToken("ControlerDataTests", "sport", "sport", "sport", token));
            filter.FilterDisplayStringFilter = "news";
            string shown = null;
            filter.PropertyChanged += (_sender, _e) => { if (_e.PropertyName == "FilterDisplayStringFilter") shown = filter.FilterDisplayStringFilter; };

            filter.FilterToken = token;

            Assert.Equal("sport", shown);
        }

        // Deck state (VtrInfo.From, To): a deck loaded from the Logic shows its VITC delta, and when the delta then
        // changes on the controller it hands the Logic the new delta.
        [Fact]
        public void VtrInfoGivesBackFieldsAfterTheLockState()
        {
            ILogicVtrInfo logic = LogicFactory.Instance.CreateILogicVtrInfo("ControlerDataTests");
            logic.VitcDelta = "00:00:00:01";
            ICtrlVtrInfoInternal vtr = (ICtrlVtrInfoInternal)CtrlFactory.Instance.CreateICtrlVTRInfo("ControlerDataTests");
            vtr.From(logic);
            Assert.Equal("00:00:00:01", vtr.VitcDelta);

            vtr.VitcDelta = "00:00:00:02";

            Assert.Equal("00:00:00:02", vtr.To().VitcDelta);
        }
    }
}
