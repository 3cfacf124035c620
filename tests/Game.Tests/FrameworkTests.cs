/*
 * Tests three foundations without any screen: EventMgr dispatch with delayed removal, reading one
 * tab-separated row into a table struct under the current language, and loading the registered
 * tables at start-up. The language test saves the global language setting and puts it back before
 * asserting. The loading test clears both table caches first, so LoadTables cannot reuse tables
 * that earlier tests cached.
 */
using System.Collections.Generic;
using Tuner.Data;
using Tuner.Event;
using Xunit;

namespace Game.Tests
{
    /// <summary>The event manager and the data tables that every screen rests on.</summary>
    [Collection("world")]
    public class FrameworkTests
    {
        [Fact]
        public void EventsReachTheirCallbacksUntilRemoved()
        {
            EventMgr events = new EventMgr();
            List<string> calls = new List<string>();
            EventCallBack second = (id, value) => calls.Add("second " + id + " " + value);
            EventCallBack first = (id, value) =>
            {
                calls.Add("first " + id + " " + value);
                // Removing second from inside first's callback is what the single expected call
                // checks: second must not run, not even later in this same dispatch.
                events.DelayRemoveEventListener(id, second);
            };
            events.addEventCallBack(20120, first);
            events.addEventCallBackGlobal(20120, second);

            events.DispatchEvent(20120, "a");
            events.DispatchEvent(20121, "other id");
            events.DelayRemoveEventListener(20120, first);
            events.DispatchEvent(20120, "b");

            Assert.Equal(new[] { "first 20120 a" }, calls);
        }

        [Fact]
        public void RowIsReadColumnByColumnWithListsAndTheCurrentLanguage()
        {
            ELanguage language = CommonUseConfig.m_Language;
            CommonUseConfig.m_Language = ELanguage.enEn;
            TDStruct.GLobeArenaAward award = new TDStruct.GLobeArenaAward();
            // Columns are split on tabs. 7 is the ID, 1|3|10 becomes the AwardRank list and the
            // empty cell gives an empty ItemID. Of the four description cells, only the en one is
            // kept under enEn, so Decribe_cn stays empty even though its cell holds text.
            award.Init(new Row("7\t2\t1\t1|3|10\t\tzh\ttw\tja\ten"));
            CommonUseConfig.m_Language = language;

            Assert.Equal(7, award.ID);
            Assert.Equal(new List<int> { 1, 3, 10 }, award.AwardRank);
            Assert.Empty(award.ItemID);
            Assert.Equal("en", award.Decribe_en);
            Assert.Equal(string.Empty, award.Decribe_cn);
        }

        [Fact]
        public void StartUpLoadsEveryRegisteredTableFromResources()
        {
            Player.Program.Setup();
            XlsTableMgr.m_tableCacheList.Clear();
            XlsTableMgr.m_tableCacheDic.Clear();
            StartUp.LoadTables();

            Assert.Equal("Akane", TDRoot.getTable("leader").GetStruct<TDStruct.leader>(1001).LeaderName);
            Assert.Null(TDRoot.getTable("leader").GetStruct<TDStruct.leader>(9999));
            Assert.NotNull(TDRoot.getTable("Arraywar"));
        }
    }
}
