using System;
using System.Linq;

namespace Assignment3 {
    class Program {
        private static string[] values = new string[10];
        // String array for holding the values in the list
        private static int listSize = 0;
        // Integer saved in memory representing the size of the list

        static void Main(string[] args) {
            Add(1, "H");
            Add(2, "e");
            Add(3, "l");
            Add(4, "l");
            Add(5, "l");

            // This should return the "l" that was added to the list above
            // The "l" should then be removed from the 5th index location
            // and the rest of the list should be shifted left to fill the gap
            Console.WriteLine("Item removed: " + Remove(5));
            Add(6, "o");
            Add(6, " ");
            Add(7, "T");
            Add(8, "h");
            Add(9, "e");
            Add(10, "e");
            // The size equals the array length 10, so the array first grows to 15; index 10 is not
            // past the size, so the last "e" moves to 11 and "r" takes 10, spelling "Hello There".
            Add(10, "r");

            Console.WriteLine(IsEmpty());
            Console.WriteLine(GetList());

            while (!IsEmpty()) {
                Remove(1);
            }

            bool loop = true;
            Console.WriteLine("Choose one of the following options:");
            Console.WriteLine("Press a to add something to your list");
            Console.WriteLine("Press b to remove something from your list");
            Console.WriteLine("Press c to print out your list");
            Console.WriteLine("Press d to exit program");

            while (loop == true) {
                var choice = Console.ReadLine();

                if (choice == "a") {
                    Console.WriteLine(GetList());
                    Console.WriteLine("Enter the index you wish your item to be placed at." +
                        "\r\nAfter pressing the enter key, input the item you want to add to your list.");
                    int i;
                    // A failed parse leaves i at 0, which Add rejects.
                    int.TryParse(Console.ReadLine(), out i);
                    var str = Console.ReadLine();
                    Add(i, str);
                    Console.WriteLine("\r\n" + GetList() + "\r\n");
                }
                else if (choice == "b") {
                    Console.WriteLine(GetList());
                    Console.Write("To remove something from your list, enter the index of the item that must be removed. \r\n");
                    int i;
                    int.TryParse(Console.ReadLine(), out i);
                    Console.WriteLine(Remove(i) + " was removed.");
                    Console.WriteLine("\r\n" + GetList() + "\r\n");
                }
                else if (choice == "c") {
                    Console.WriteLine("\r\n" + GetList() + "\r\n");
                }
                else if (choice == "d") {
                    loop = false;
                }
                else {
                    Console.WriteLine("NOT AN OPTION");
                }
            }
        }
        private static bool Add(int index, string str) {
            // Method that adds a new item to the list.  Index is the index for the new value to be added
            // the new value in the list is saved in str.
            if (index < 1) {
                return false;
            }


            // Checking whether the list is full.  If the size of the list equals the length of the array, then the if statement is run
            if (Size() == values.Length) {

                // Method that resizes the array to a bigger size
                ResizeBigger(ref values);
            }

            // If the index is greater than the size of the list, then adds the new item at the end of the list
            if (index > Size()) { 
                // Any index past the end appends at the first free slot, so the stored position
                // can be lower than the index given.
                values[Size()] = str;
            }

            // Otherwise the list is shifted right, starting at the size and ending at the index, which makes room for the new item
            else {               
                // Copies from the back so each item moves before its slot is overwritten;
                // values[Size()] exists because of the resize above.
                for (int i = Size(); i > index - 1; i--) { 
                    values[i] = values[i - 1];
                }

                // The item is placed at the index passed in
                values[index - 1] = str;                     
            }
            listSize++;
            return true;
        }
        private static string Remove(int index) {
            if (index < 1 || index > Size()) {
                return null;
            }

            // Read before the left shift overwrites this slot.
            string str = Get(index);
            index--;
            // Method that removes an element at the index, and returns it.
            // It shifts the list to the left in order to fill the gap that was left
            // behind by the removed element 

            values[index] = null;
            for (int i = index; i < Size() - 1; i++) {
                values[i] = values[i + 1];
            }
            // The old last slot still duplicates its neighbour after the shift.
            values[Size() - 1] = null;

            // Check to see if the list can be resized to a smaller size without deleting any elements
            while (!(Size() > values.Length - 8)) {
                // Shrinks by 5 while at least 8 slots are unused, counting the removed item in
                // Size(); e.g. length 15 with size 7 shrinks once to 10. Live items always fit
                // below the new length, and since size is at least 1, a length-5 array never
                // shrinks.
                ResizeSmaller(ref values);
            }
            // The count drops only after the shrink check, so that check uses the size from before
            // the removal.
            listSize--;
            return str;
        }

        // Method that tells you if the list is empty or not      
        private static bool IsEmpty() {

            // Checks to see if size is 0,
            // which determines if the list contains any item or not
            if (Size() == 0) {
                return true;
            }
            else {
                return false;
            }
        }
        private static string Get(int index) {
            // Method that returns the element at an index that is passed in
            return values[index - 1];
        }

        private static int Size() {
            // Method that returns the size of the list
            return listSize;
        }
        private static int ResizeBigger(ref string[] str) {

            // Creates a new array with an increased size of 5
            string[] temp = new string[str.Length + 5];
            for (int i = 0; i < str.Length; i++) {
                temp[i] = str[i];
            }
            str = temp;
            return str.Length;
        }

        private static int ResizeSmaller(ref string[] str) {
            // Creates a new array with a smaller size of 5
            string[] temp = new string[str.Length - 5];
            // Only the first temp.Length slots are copied; the caller must ensure the dropped tail
            // holds only nulls.
            for (int i = 0; i < temp.Length; i++) {
                temp[i] = str[i];
            }
            str = temp;
            return str.Length;
        }

        private static string GetList() {

            // Method that returns all the elements of the list plus the indexes
            // which are shown in enumeration format
            string str = "";
            // Walks the whole array, not listSize, so unused slots print as numbered blank lines.
            for (int i = 0; i < values.Length; i++) {
                str = str + (i + 1) + " " + values[i] + "\r\n";

            }
            return str;
        }

    }

}
