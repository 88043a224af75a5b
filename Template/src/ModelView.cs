/*
 * Keeps the ScriptData passed at construction and exposes it through Model.
 */
namespace Template
{
    public class ModelView
    {
        protected ScriptData _model;

        public ModelView(ScriptData model)
        {
            _model = model;
        }

        public ScriptData Model => _model;
    }
}
