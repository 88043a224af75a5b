/*
 * Pairs a scenario type with the ordered column keys that ScriptPresenter.LoadScenario turns into
 * grid columns; the params array is stored as given.
 */
namespace Template
{
    using System.Collections.Generic;

    public sealed class ScriptScenario
    {
        public ScriptScenarioType ScenarioType { get; }

        public IReadOnlyList<string> ColumnKeys { get; }

        public ScriptScenario(ScriptScenarioType type, params string[] columnKeys)
        {
            ScenarioType = type;
            ColumnKeys = columnKeys;
        }
    }
}
