namespace AlphaUtils { }
