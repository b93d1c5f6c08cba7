/*
 * Collects element numbers of one class and command type and turns them into a RemoteCommandGroup
 * in ascending order, one RemoteCommand per element. After every GroupBy elements, Empty commands
 * are inserted to pad each run toward a block of five. GroupBy defaults to 5, and the setter
 * rejects only negative values.
 */
using System;
using System.Collections.Generic;

namespace MultiDRX
{
    public class RemoteCommandSortedGroup
    {
        #region Members
        private readonly List<int> _elements = new List<int>();
        private ElementClasses _class;
        private RemoteCommandType _type;
        private int _groupBy = 5;
        #endregion

        public RemoteCommandSortedGroup(ElementClasses elClass, RemoteCommandType elType, int elGroupBy)
            : this(elClass, elType)
        {
            this.GroupBy = elGroupBy;
        }

        public RemoteCommandSortedGroup(ElementClasses elClass, RemoteCommandType elType)
        {
            this.Class = elClass;
            this.Type = elType;
        }

        #region Properties
        public RemoteCommandType Type
        {
            get { return _type; }
            protected set { _type = value; }
        }

        public ElementClasses Class
        {
            get { return _class; }
            protected set { _class = value; }
        }

        public int GroupBy
        {
            get { return _groupBy; }
            set
            {
                if(value < 0)
                    throw new ArgumentOutOfRangeException("Commands can be grouped from a minimum of 1");

                _groupBy = value;
            }
        }
        #endregion

        public void AddCommand(int el_element)
        {
            _elements.Add(el_element);
        }

        public RemoteCommandGroup ConvertToGroup()
        {
            RemoteCommandGroup group = new RemoteCommandGroup();

            // Sorting is in place, so the stored list stays sorted, and duplicates are kept.
            _elements.Sort();

            for(int index = 0; index < _elements.Count; index++)
            {
                // The padding count is 5 - GroupBy % 5. With GroupBy 3 and elements 1 to 7, the
                // output is 1, 2, 3, two Empty, 4, 5, 6, two Empty, 7.
                if(index > 0 && index%this.GroupBy == 0)
                {
                    // Add a blank element upto the max commands capacity for alignment
                    for(int i = 0; i < 5 - this.GroupBy%5; i++)
                        group.AddCommand(RemoteCommand.Empty);
                }
                group.AddCommand(new RemoteCommand(_type, _class, _elements[index]));
            }
            return group;
        }
    }
}
