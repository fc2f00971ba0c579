// Stand-in for Revit's PerformanceAdviser and PerformanceAdviserRuleId: registered rules, run over a document on request.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class PerformanceAdviserRuleId
    {
        public PerformanceAdviserRuleId(Guid guid) { Guid = guid; }

        public Guid Guid { get; }
    }

    public class PerformanceAdviser
    {
        private static readonly PerformanceAdviser Instance = new PerformanceAdviser();
        private readonly List<(PerformanceAdviserRuleId Id, Func<Document, IList<FailureMessage>> Rule)> rules = new List<(PerformanceAdviserRuleId, Func<Document, IList<FailureMessage>>)>();

        public static PerformanceAdviser GetPerformanceAdviser() => Instance;

        /// <summary>Registers a rule: a check that reports its findings as failure messages.</summary>
        public void AddRule(PerformanceAdviserRuleId id, Func<Document, IList<FailureMessage>> rule)
        {
            if (rules.Any(r => r.Id.Guid == id.Guid)) throw new ArgumentException("A rule with this id exists already.");
            rules.Add((id, rule));
        }

        public IList<PerformanceAdviserRuleId> GetAllRuleIds() => rules.Select(r => r.Id).ToList();

        /// <summary>The messages of the rules named, in the order given.</summary>
        public IList<FailureMessage> ExecuteRules(Document document, IList<PerformanceAdviserRuleId> rulesToExecute) =>
            rulesToExecute.SelectMany(id => rules.Where(r => r.Id.Guid == id.Guid).SelectMany(r => r.Rule(document))).ToList();
    }
}
