/*
 * Stand-in for the Windows system libraries user32.dll, shell32.dll and kernel32.dll that the programs call by
 * DllImport. Mono on Linux has none of them; each assembly that declares such a call maps the library names to
 * this one with <dllmap> in its .config. Every function answers as Windows does when there is nothing to do:
 * no window of that name, no caret, no native scroll bar, no update region, no icon, no library.
 * Signatures follow the DllImports (x86-64: every argument is passed in a register).
 */
#include <stdint.h>
#include <string.h>

#define LVM_GETCOLUMNORDERARRAY 0x103B

typedef struct { int32_t left, top, right, bottom; } RECT;

/* user32: windows */
void *FindWindow(const char *lpClassName, const char *lpWindowName) { return 0; }
int ShowWindow(void *hWnd, int nCmdShow) { return 0; }            /* the window was not visible before */
int UpdateWindow(void *hWnd) { return 1; }
int GetWindowRect(void *hWnd, RECT *rect) { return 0; }          /* no native window behind the handle */
int GetWindowLong(void *hWnd, int nIndex) { return 0; }
int GetClassLong(void *hWnd, int nIndex) { return 0; }
int SetClassLong(void *hWnd, int nIndex, int dwNewLong) { return 0; }   /* previous value */
int SystemParametersInfo(int uAction, int uParam, int lpvParam, int fuWinIni) { return 1; }
int GetCursorPos(void *lpPoint) { return 0; }

/* user32: messages. Only LVM_GETCOLUMNORDERARRAY has an answer: columns that were never reordered are in
   their own order, 0..n-1. Every other message has no native window to go to. */
intptr_t SendMessage(void *hWnd, unsigned int msg, intptr_t wParam, intptr_t lParam)
{
    if (msg == LVM_GETCOLUMNORDERARRAY && lParam != 0) {
        int count = (int)wParam, i;
        int32_t *order = (int32_t *)lParam;
        for (i = 0; i < count; i++)
            order[i] = i;
        return 1;
    }
    return 0;
}
int PostMessage(void *hWnd, unsigned int msg, intptr_t wParam, intptr_t lParam) { return 0; }

/* user32: painting */
int GetUpdateRect(void *hWnd, RECT *rect, int erase) { if (rect) memset(rect, 0, sizeof(RECT)); return 0; }
int ValidateRect(void *hWnd, RECT *rect) { return 1; }
void *BeginPaint(void *hWnd, void *paintStruct) { return 0; }
int EndPaint(void *hWnd, void *paintStruct) { return 1; }
void *GetDC(void *hWnd) { return 0; }
int ReleaseDC(void *hWnd, void *hdc) { return 0; }

/* user32: caret and scroll bars (Mono draws its own; there is no native one to show, hide or ask) */
int HideCaret(void *hWnd) { return 1; }
int ShowScrollBar(void *hWnd, int wBar, int bShow) { return 1; }
int GetScrollInfo(void *hWnd, int fnBar, void *lpsi) { return 0; }
int SetScrollInfo(void *hWnd, int fnBar, void *lpsi, int fRedraw) { return 0; }

/* shell32 */
void *SHGetFileInfo(const char *pszPath, unsigned int dwFileAttributes, void *psfi, unsigned int cbSizeFileInfo, unsigned int uFlags) { return 0; }
void SHChangeNotify(int64_t wEventID, unsigned int uFlags, void *dwItem1, void *dwItem2) { }

/* kernel32 */
void *LoadLibrary(const char *lpFileName) { return 0; }
