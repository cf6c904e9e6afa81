/*
 * Mirrors the COM library collection as a list of disposable LibraryWrapper items, each wrapping
 * one library and exposing its name, full name and path. Add and Delete call the COM side first
 * and change the list only after that call succeeds. Update rebuilds the list from the same stored
 * COM collection, and Dispose releases every item before the collection itself.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ExpertIF
{
    public class LibrariesWrapper : System.Collections.Generic.List<LibraryWrapper>, System.IDisposable
    {
        private readonly ProjectWrapper _ProjectWrapper;

        private ADELib.Libraries _Libraries;

        public LibrariesWrapper()
        {
        }
        
        /// <summary>
        /// Stores the COM collection together with its owning project.
        /// </summary>
        public LibrariesWrapper(ADELib.Libraries libraries, ProjectWrapper projectW)
            : this()
        {
            _ProjectWrapper = projectW;
            _Libraries = libraries;

            // Builds the same items as the single-argument overload; the two differ only in the
            // stored project.
            foreach (ADELib.Library library in libraries)
            {
                var item = new LibraryWrapper(library);
                base.Add(item);
            }
        }

        public LibrariesWrapper(ADELib.Libraries libraries) : this()
        {
            _Libraries = libraries;

            foreach (ADELib.Library library in _Libraries)
            {
                var item = new LibraryWrapper(library);
                base.Add(item);
            }
        }

        ~LibrariesWrapper()
        {
            Dispose();
        }

        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
            foreach (var item in this)
            {
                item.Dispose();
            }
            Clear(); // Clear out the collection

            if (_Libraries != null)
            {
                ComObjects.Release(_Libraries);
            }
        }

        /// <summary>
        /// Linear search by exact, case-sensitive Name, returning the first match or null.
        /// </summary>
        public LibraryWrapper this[string name]
        {
            get
            {
                for (int idx = 0; idx < Count; idx++)
                {
                    var item = base[idx];

                    if (item.Name == name)
                    {
                        return item;
                    }
                }
                
                return null;
            }
        }

        /// <summary>
        /// Adds the library through the COM collection and appends a wrapper for the object
        /// returned. A COMException returns false and leaves the list unchanged; other exception
        /// types propagate.
        /// </summary>
        public bool Add(string name)
        {
            try
            {
                var library = _Libraries.Add(name);
                var item = new LibraryWrapper(library);
                
                base.Add(item);
            }
            catch (COMException e)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// An unknown name returns false.
        /// </summary>
        public bool Delete(string name)
        {
            try
            {
                var item = this[name];

                // COM removal comes first. A library the COM side refuses to remove stays in the
                // list and is not disposed.
                if (item == null || !item.Remove())
                {
                    return false;
                }

                item.Dispose();
                Remove(item);
            }
            catch (COMException e)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Disposes and drops every current wrapper, then rereads _Libraries, so wrappers obtained
        /// earlier must not be used afterwards. After the parameterless constructor, _Libraries is
        /// null and the loop throws.
        /// </summary>
        internal void Update()
        {
            foreach (var item in this)
            {
                item.Dispose();
            }
            Clear();
            foreach (ADELib.Library library in _Libraries)
            {
                base.Add(new LibraryWrapper(library));
            }
        }

        internal LibraryWrapper GetLibrary(string libraryName)
        {
            return this[libraryName];
        }
    }

    public class LibraryWrapper : System.IDisposable
    {
        private ADELib.Library _Library;

        public string FullName
        {
            get { return _Library.FullName; }
        }

        public string Name
        {
            get { return _Library.Name; }
        }
        
        public string Path
        {
            get { return _Library.Path; }
        }

        public LibraryWrapper()
        {
        }

        public LibraryWrapper(ADELib.Library library) : this()
        {
            _Library = library;
        }

        ~LibraryWrapper()
        {
            Dispose();
        }

        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
            if (_Library != null)
            {
                ComObjects.Release(_Library);
            }
        }

        /// <summary>
        /// Removes the wrapped library through COM. Only a COMException is turned into false.
        /// </summary>
        internal bool Remove()
        {
            try
            {
                _Library.Remove();
            }
            catch (COMException e)
            {
                return false;
            }

            return true;
        }
    }
}
