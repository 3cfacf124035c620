/*
 * Orders mails by BeginTime in descending order, so a list sorted with this comparer puts the
 * newest mail first; equal times compare as 0.
 */
using Msg;
using System.Collections;
using System.Collections.Generic;

public class CompareSortedMailID : IComparer<Mail>
{
    #region IComparer<Mail> implementation
    //排序规则
    //按照邮件开始时间进行排序  最新的邮件放上面
    public int Compare(Mail a, Mail b)
    {
        if (a.BeginTime > b.BeginTime)
            return -1;
        else if (a.BeginTime == b.BeginTime)
            return 0;
        else
            return 1;
    }
    #endregion
}
