/*
 * Two levels of the animation tree: XAnimation holds named XAction entries, and XAnimationMrg is a
 * shared registry of named XAnimation objects. Both wrap a dictionary whose add refuses duplicate
 * names and whose remove refuses null or unknown names, and XAnimation can list its action names
 * in a ListBox.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AnimationEditor
{
    public class XAnimation
    {
        public string name;
        public Dictionary<String, XAction> actions = new Dictionary<string, XAction>();

        public XAnimation()
        {

        }

        public XAnimation(String name)
        {
            this.name = name;
        }

        /// <summary>
        /// Duplicates return false and the existing action stays; a null name throws from
        /// ContainsKey.
        /// </summary>
        public bool add(String name, XAction act)
        {
            if (actions.ContainsKey(name))
                return false;
            else
                actions.Add(name, act);
            return true;
        }

        public bool remove(String name)
        {
            if (name == null || !actions.ContainsKey(name))
                return false;
            else
                actions.Remove(name);
            return true;
        }

        /// <summary>
        /// Rebuilds the list from scratch, so stale names from an earlier call disappear.
        /// </summary>
        public void update_lb(ListBox lb)
        {
            lb.Items.Clear();
            foreach (KeyValuePair<string, XAction> kv in actions)
            {
                lb.Items.Add(kv.Key);
            }
        }
    }


    /// <summary>
    /// Single shared registry reached through getInstance; the private constructor stops other code
    /// from making a second one.
    /// </summary>
    public class XAnimationMrg
    {
        /// <summary>
        /// Public, so other code can also replace or reset the shared registry by assigning it.
        /// </summary>
        public static XAnimationMrg instance = null;

        public Dictionary<String, XAnimation> animations = new Dictionary<string, XAnimation>();


        private XAnimationMrg()
        {
        }

        public bool add(String name, XAnimation act)
        {
            if (animations.ContainsKey(name))
                return false;
            else
                animations.Add(name, act);
            return true;
        }

        public bool remove(String name)
        {
            if (name == null || !animations.ContainsKey(name))
                return false;
            else
                animations.Remove(name);
            return true;
        }

        /// <summary>
        /// Creates the registry on the first call and returns that same object on every later call.
        /// </summary>
        public static XAnimationMrg getInstance()
        {
            if (instance == null)
            {
                instance = new XAnimationMrg();
            }
            return instance;
        }
    }
}
