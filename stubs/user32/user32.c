/* Stand-in for the Windows user32 calls the program and the utility library import
   (Program.cs, FilterView.cs, WinFormsHelper.cs). Built into libuser32.so; no window is ever
   found and every call reports that nothing was done. */
#include <stdint.h>

int RegisterWindowMessage(const void *message) { return 0; }
int PostMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
int SendMessage(intptr_t hwnd, int msg, intptr_t wparam, const void *lparam) { return 0; }
int FindWindow(const void *className, const void *windowText) { return 0; }
int ShowWindow(int hwnd, int command) { return 0; }
