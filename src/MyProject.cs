namespace APP_pro.My
{
    // Visual Basic's "My" project: the start of the program and one default instance of each form.
    internal static class MyProject
    {
        [System.STAThread()]
        public static void Main()
        {
            Mymodule.StartUnhideTimer();
            System.Windows.Forms.Application.Run(Forms.Form3);
        }

        internal static class Forms
        {
            private static Form1 _Form1;
            private static Form2 _Form2;
            private static Form3 _Form3;

            public static Form1 Form1
            {
                get
                {
                    return Create(ref _Form1);
                }
            }

            public static Form2 Form2
            {
                get
                {
                    return Create(ref _Form2);
                }
            }

            public static Form3 Form3
            {
                get
                {
                    return Create(ref _Form3);
                }
            }

            // A default instance is made anew once the old one is disposed.
            private static T Create<T>(ref T instance) where T : System.Windows.Forms.Form, new()
            {
                if (instance is null || instance.IsDisposed)
                {
                    instance = new T();
                }

                return instance;
            }
        }
    }
}
