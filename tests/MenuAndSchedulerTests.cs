/*
 * Drives the sticky two-tier menu and the astro schedule editor and compares their printed
 * feedback. The menu test traces which main and sub pages open as menus are chosen and the user
 * logs in and out. The editor tests load an event, press the edit buttons, and check the time text
 * and what is written back on close.
 */
using Xunit;

namespace Tests
{
    public class MenuAndSchedulerTests
    {
        [Fact]
        public void StickyMenuRemembersTheSubPageOfEachMainMenu()
        {
            string[] o = HostRun.Run("create STICKY_2_TIER_MENU_V03 m", "start", "push m.INIT_COMPLETE", "push m.MAINPAGE_SHOW_BUT[3]",
                "analog m.MAINMENU_ITEM_REQ 2", "analog m.SUBMENU_ITEM_REQ 5", "analog m.MAINMENU_ITEM_REQ 1", "analog m.MAINMENU_ITEM_REQ 2",
                "analog m.CURRENT_USER_MAINMENU_ITEM_REQ 2", "push m.LOG_IN_REQ", "push m.LOG_OUT_REQ");
            // Sub page numbers fit (main − 1) × 8 + sub: menu 1 sub 1 is page 1, menu 2 sub 1 is
            // page 9, and menu 2 sub 5 is page 13. Going back to menu 2 reopens sub 5. The log-in
            // instead opens the current user's menu 2 on sub 1, and the log-out returns to main
            // page 1.
            Assert.Equal(new[] {
                "m.MAINPAGE_OUT_STS[4] = 1", "m.MAINPAGE_OUT_STS[4] = 0", "m.MAINPAGE_OUT_STS[1] = 1",
                "m.MAINPAGE_OUT_STS[1] = 0", "m.MAINPAGE_OUT_STS[3] = 1",
                "m.MAINMENU_ITEM_FB = 2", "m.SUBMENU_ITEM_FB = 1", "m.MAINPAGE_OUT_STS[3] = 0", "m.MAINPAGE_OUT_STS[2] = 1", "m.SUBPAGE_OUT_STS[9] = 1",
                "m.MAINMENU_ITEM_FB = 2", "m.SUBMENU_ITEM_FB = 5", "m.SUBPAGE_OUT_STS[9] = 0", "m.SUBPAGE_OUT_STS[13] = 1",
                "m.MAINMENU_ITEM_FB = 1", "m.SUBMENU_ITEM_FB = 1", "m.SUBPAGE_OUT_STS[13] = 0", "m.SUBPAGE_OUT_STS[1] = 1",
                "m.MAINMENU_ITEM_FB = 2", "m.SUBMENU_ITEM_FB = 5", "m.SUBPAGE_OUT_STS[1] = 0", "m.SUBPAGE_OUT_STS[13] = 1",
                "m.MAINMENU_ITEM_FB = 2", "m.SUBMENU_ITEM_FB = 1", "m.SUBPAGE_OUT_STS[13] = 0", "m.SUBPAGE_OUT_STS[9] = 1",
                "m.SUBPAGE_OUT_STS[9] = 0", "m.MAINPAGE_OUT_STS[2] = 0", "m.MAINPAGE_OUT_STS[1] = 1" }, o);
            // A sub menu before any main menu, and a log-in with main menu 0, open nothing.
            o = HostRun.Run("create STICKY_2_TIER_MENU_V03 m", "start", "push m.INIT_COMPLETE", "analog m.SUBMENU_ITEM_REQ 2", "push m.LOG_IN_REQ");
            Assert.Equal(new[] { "m.MAINPAGE_OUT_STS[4] = 1", "m.MAINPAGE_OUT_STS[4] = 0", "m.MAINPAGE_OUT_STS[1] = 1" }, o);
        }

        [Fact]
        public void SchedulerEditorLoadsEditsAndWritesBackAnEvent()
        {
            string[] o = HostRun.Run("create MEGASCHEDULEREDITOR_ASTRO e", "start", "analog e.EVENT_TIME_REQ[3] 545",
                "analog e.EVENT_DAYS_REQ[3] 5", "analog e.EVENT_TYPE_REQ[3] 1", "push e.EDIT_ZONE_BUT[3]",
                "push e.EDIT_SCHEDULE_PM_BUT", "push e.EDIT_SCHEDULE_HOUR_PLUS_BUT", "push e.EDIT_SCHEDULE_MINUTE_MINUS_BUT",
                "push e.EDIT_SCHEDULE_TUE_BUT", "push e.EDIT_ZONE_CLOSE_BUT");
            // Time 545 is 9 × 60 + 5, shown as 9:05 AM, and days 5 sets Monday and Wednesday. The
            // minute step is ten, so 10:05 PM goes to 9:55 PM. On close, 21 × 60 + 55 = 1315 is
            // written back, days becomes 7 with Tuesday added, and the loaded type 1 comes back as
            // 2.
            Assert.Equal(new[] {
                "e.EDIT_SCHEDULE_MON_FB = 1", "e.EDIT_SCHEDULE_WED_FB = 1", "e.EDIT_SCHEDULE_AM_FB = 1", "e.EDIT_SCHEDULE_BEFORE_FB = 1",
                "e.EDIT_SCHEDULE_TIME = 9:05 AM", "e.EDIT_POPUP_FB = 1",
                "e.EDIT_SCHEDULE_AM_FB = 0", "e.EDIT_SCHEDULE_PM_FB = 1", "e.EDIT_SCHEDULE_TIME = 9:05 PM",
                "e.EDIT_SCHEDULE_TIME = 10:05 PM", "e.EDIT_SCHEDULE_TIME = 9:55 PM", "e.EDIT_SCHEDULE_TUE_FB = 1",
                "e.EDIT_POPUP_FB = 0", "e.EVENT_TIME_FB[3] = 1315", "e.EVENT_DAYS_FB[3] = 7", "e.EVENT_TIMETYPE_FB[3] = 2", "e.EVENT_OFFSET_FB[3] = 0" }, o);
        }

        [Fact]
        public void SchedulerEditorKeepsSunRelativeTimesWithinThreeHours()
        {
            string[] o = HostRun.Run("create MEGASCHEDULEREDITOR_ASTRO e", "start", "analog e.EVENT_TIME_REQ[1] 30", "analog e.EVENT_TYPE_REQ[1] 4",
                "analog e.EVENT_OFFSET_REQ[1] 1", "push e.EDIT_ZONE_BUT[1]", "push e.EDIT_SCHEDULE_HOUR_MINUS_BUT", "push e.EDIT_SCHEDULE_BEFORE_BUT");
            Assert.Contains("e.EDIT_SCHEDULE_TIME = 0:30 AFTER SUNRISE", o);
            Assert.Contains("e.EDIT_SCHEDULE_BEFORE_AFTER_VISIBLE_FB = 1", o);
            // Only the last time is pinned: after an hour down from 0:30 and the switch to before,
            // the offset must read 2:30, still inside three hours.
            Assert.Equal("e.EDIT_SCHEDULE_TIME = 2:30 BEFORE SUNRISE", o[o.Length - 1]);
        }
    }
}
