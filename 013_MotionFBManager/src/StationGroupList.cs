/*
 * Groups stations so that each group becomes one POU: stations that share ResourceName, TaskName
 * and DstPouName end up in the same StationGroup. Grouping skips undefined stations and puts each
 * remaining one into the first existing group that matches, or starts a new group. Groups and
 * their members therefore keep the input order. Every StationGroup property is read from the
 * station the group was created with.
 */
using System;
using System.Collections.Generic;

namespace MotionFBManager
{
    public class StationGroupList : List<StationGroup>
    {
        internal void Grouping(Stations stations)
        {
            foreach (var station in stations)
            {
                // Undefined stations belong to no group.
                if (station.IsUndefined) continue;
                Grouping(station);
            }
        }

        private void Grouping(Station station)
        {
            if (Merge(station))
            {
                return;
            }
            this.Add(new StationGroup(station));
        }

        private bool Merge(Station station)
        {
            foreach (var group in this)
            {
                // The first matching group wins. All members of a group share the three keys, so a
                // match on any member is enough.
                if (group.IsMergeCondition(station))
                {
                    group.Add(station);
                    return true;
                }
            }
            return false;
        }
    }

    public class StationGroup : List<Station>
    {
        /// <summary>
        /// Set once by the constructor. The group reports this station's values even when later
        /// members differ in fields not used for merging, such as TaskPriority.
        /// </summary>
        private readonly Station _FirstStation;

        public string DstPouName {
            get
            {
                if (_FirstStation == null) return string.Empty;
                return _FirstStation.DstPouName;
            }
        }

        public string ResourceFullName
        {
            get
            {
                if (_FirstStation == null) return string.Empty;
                return _FirstStation.ResourceName;
            }
        }
        public string ResourceName
        {
            get {
                if (_FirstStation == null) return string.Empty;
                // Example: a ResourceFullName of "R1 : T2" gives ResourceName "R1" and TaskPrefix
                // "T2". A name without a colon gives the whole trimmed name as ResourceName.
                string[] elems = ResourceFullName.Split(new char[] { ':' });
                if (elems.Length ==0) return string.Empty;
                return elems[0].Trim();
            }
        }

        public string TaskName
        {
            get
            {
                if (_FirstStation == null) return string.Empty;
                return _FirstStation.TaskName;
            }
        }

        public string TaskPrefix
        {
            get
            {
                if (_FirstStation == null) return string.Empty;

                string[] elems = ResourceFullName.Split(new char[] { ':' });
                // The prefix is empty unless the full name has exactly one colon.
                if (elems.Length != 2) return string.Empty;
                return elems[1].Trim();
            }
        }


        public string TaskPriority
        {
            get
            {
                if (_FirstStation == null) return string.Empty;
                return _FirstStation.TaskPriority;
            }
        }

        public string TaskInterval
        {
            get
            {
                if (_FirstStation == null) return string.Empty;
                return _FirstStation.TaskInterval;
            }
        }
        public StationGroup(Station station)
        {
            _FirstStation = station;
            Add(station);
        }

        internal bool IsMergeCondition(Station target)
        {
            foreach (var station in this)
            {
                // Keys are compared with exact, case-sensitive string equality.
                if (target.ResourceName != station.ResourceName) continue;
                if (target.TaskName != station.TaskName) continue;
                if (target.DstPouName != station.DstPouName) continue;
                return true;
            }
            return false;
        }

        public  bool IsLD
        {
            get 
            {
                // Starts true and ANDs in each member, so the result is true only if every station
                // is LD, and also true for an empty group; IsST works the same way.
                bool ret = true;
                foreach (var station in this)
                {
                    ret &= station.IsLD;
                }
                return ret;
            }
        
        }

        public bool IsST
        {
            get
            {
                bool ret = true;
                foreach (var station in this)
                {
                    ret &= station.IsST;
                }
                return ret;
            }
        }
    }
}
