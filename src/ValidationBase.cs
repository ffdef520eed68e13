/*
 * Abstract base for validators. Subclasses must implement FindFindings and FindDirectives and may
 * override the rank, weight and level values or any of the ten severity getters. By default every
 * getter returns one IssueList per instance, so HasAnyIssues comes down to checking that single
 * list.
 */
using System.Collections.Generic;
using JALBETIX.DP104;
using JALBETIX.DP104.BaseClass.Datas;

public abstract class ValidationBase
{
    /// <summary>
    /// Created with each instance and shared by all ten severity getters unless a subclass
    /// overrides them.
    /// </summary>
    private IssueList issues = new IssueList();

    protected ValidationBase()
    {
    }

    /// <summary>
    /// -1 is the value a subclass gets when it does not override.
    /// </summary>
    public virtual int GetRank() => -1;
    public virtual int GetWeight() => -1;
    public virtual int GetLevel() => -1;

    /// <summary>
    /// True when HasIssues() holds for any severity list. Without overrides, all ten calls check the same
    /// list.
    /// </summary>
    public bool HasAnyIssues()
    {
        // Stops at the first list that reports issues.
        if (GetFatalIssues().HasIssues() || GetCriticalIssues().HasIssues() || GetSevereIssues().HasIssues() || GetErrorIssues().HasIssues()
            || GetWarningIssues().HasIssues()
            || GetInfoIssues().HasIssues()
            || GetNoticeIssues().HasIssues()
            || GetHintIssues().HasIssues()
            || GetDebugIssues().HasIssues()
            || GetTraceIssues().HasIssues()
        ) return true;

        return false;
    }

    public abstract System.Collections.Generic.List<Finding> FindFindings(Scope scope, bool argsRT, bool argsDX);
    public abstract System.Collections.Generic.List<Directive> FindDirectives(CallTypes callType, bool argsRT);

    /// <summary>
    /// Overriding any of these getters gives that severity its own list, separate from the shared
    /// one.
    /// </summary>
    public virtual IssueList GetFatalIssues() => issues;
    public virtual IssueList GetCriticalIssues() => issues;
    public virtual IssueList GetSevereIssues() => issues;
    public virtual IssueList GetErrorIssues() => issues;
    public virtual IssueList GetWarningIssues() => issues;
    public virtual IssueList GetInfoIssues() => issues;
    public virtual IssueList GetNoticeIssues() => issues;
    public virtual IssueList GetHintIssues() => issues;
    public virtual IssueList GetDebugIssues() => issues;
    public virtual IssueList GetTraceIssues() => issues;
}
