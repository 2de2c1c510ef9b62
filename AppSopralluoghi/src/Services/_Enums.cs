/*
 * Declares two callback delegates: one takes no arguments, the other takes a single string.
 */
using System;

namespace AppSopralluoghi.Services
{
    public delegate void SimpleCallback();
    public delegate void ResponseCreateSAF(String args);
}
