using System.Collections.Generic;

/// <summary>
/// The issues a check holds at one severity (ValidationBase's Get*Issues). No check adds one, so
/// every list stays empty.
/// </summary>
public sealed class IssueList
{
    private readonly List<Finding> issues = new List<Finding>();

    public IssueList()
    {
    }

    /// <summary>
    /// SettingsValidator's list. The two flags are accepted and not kept: nothing reads them back.
    /// </summary>
    public IssueList(bool first, bool second)
    {
    }

    /// <summary>
    /// True when the list holds any issue.
    /// </summary>
    public bool HasIssues() => issues.Count > 0;
}

/// <summary>
/// One thing a check found (ValidationBase.FindFindings); no member is asked.
/// </summary>
public sealed class Finding
{
}

/// <summary>
/// One step a check asks for (ValidationBase.FindDirectives); no member is asked.
/// </summary>
public sealed class Directive
{
}

/// <summary>
/// What ValidationBase.FindFindings looks at; no member is asked.
/// </summary>
public sealed class Scope
{
}
