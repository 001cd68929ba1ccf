/*
 * Holds filtered objects split into passed and failed lists, plus a LastPassed count, all exposed
 * read-only; the fields start as null lists and zero.
 */
using System.Collections.Generic;




namespace VelveVo.Processing

{
    public class SortedObjectListSet<T> where T : IFilteredObject

    {

        private List<T> _passed;



        private List<T> _failed;



        private uint _lastPassed;



        public List<T> Passed

        {

            get { return _passed; }

        }



        public List<T> Failed

        {

            get { return _failed; }

        }



        public uint LastPassed

        {

            get { return _lastPassed; }

        }

    }

}
