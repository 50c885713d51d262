/* Stand-in for the few calls of Windows' USER32.dll and GDI32.dll that the module makes, built as
 * both libraries. Not Windows: dialog items are records in a list, made enabled the first time that
 * they are asked for; text is measured in a fixed 8 x 16 pixel character cell; nothing is drawn. */
#include <stdlib.h>
#include <string.h>

typedef struct tagRECT { int left, top, right, bottom; } RECT;
typedef struct tagTEXTMETRICA {
	int tmHeight, tmAscent, tmDescent, tmInternalLeading, tmExternalLeading, tmAveCharWidth;
	int tmMaxCharWidth, tmWeight, tmOverhang, tmDigitizedAspectX, tmDigitizedAspectY;
	unsigned char tmFirstChar, tmLastChar, tmDefaultChar, tmBreakChar, tmItalic, tmUnderlined;
	unsigned char tmStruckOut, tmPitchAndFamily, tmCharSet;
} TEXTMETRICA;

typedef struct Item { void *hDlg; int nID; int bEnabled; unsigned nCheck; struct Item *pNext; } Item;
static Item *pItems;

#define BM_GETCHECK 0x00F0
#define BM_SETCHECK 0x00F1
#define DT_CALCRECT 0x0400
#define CELL_WIDTH 8
#define CELL_HEIGHT 16

Item *GetDlgItem(void *hDlg, int nID) {
	Item *pItem;
	for (pItem = pItems; pItem; pItem = pItem->pNext) {
		if (pItem->hDlg == hDlg && pItem->nID == nID) {
			return pItem;
		}
	}
	pItem = calloc(1, sizeof(Item));
	pItem->hDlg = hDlg;
	pItem->nID = nID;
	pItem->bEnabled = 1;
	pItem->pNext = pItems;
	pItems = pItem;
	return pItem;
}

int EnableWindow(Item *hWnd, int bEnable) {
	int bWasDisabled = !hWnd->bEnabled;
	hWnd->bEnabled = bEnable != 0;
	return bWasDisabled;
}

int IsWindowEnabled(Item *hWnd) {
	return hWnd->bEnabled;
}

int SendMessageA(Item *hWnd, unsigned nMsg, unsigned wParam, int lParam) {
	if (nMsg == BM_SETCHECK) {
		hWnd->nCheck = wParam;
	} else if (nMsg == BM_GETCHECK) {
		return hWnd->nCheck;
	}
	return 0;
}

int DrawTextA(void *hdc, const char *pText, int nCount, RECT *pRect, unsigned nFormat) {
	int nLines = 1, nLine = 0, nLongest = 0, i;
	if (nCount < 0) {
		nCount = strlen(pText);
	}
	for (i = 0; i < nCount; i++) {
		if (pText[i] == '\n') {
			nLines++;
			nLine = 0;
		} else if (pText[i] != '\r' && ++nLine > nLongest) {
			nLongest = nLine;
		}
	}
	if (nFormat & DT_CALCRECT) {
		pRect->right = pRect->left + nLongest * CELL_WIDTH;
		pRect->bottom = pRect->top + nLines * CELL_HEIGHT;
	}
	return nLines * CELL_HEIGHT;
}

int GetTextMetricsA(void *hdc, TEXTMETRICA *pMetrics) {
	memset(pMetrics, 0, sizeof(TEXTMETRICA));
	pMetrics->tmHeight = CELL_HEIGHT;
	pMetrics->tmAscent = 13;
	pMetrics->tmDescent = CELL_HEIGHT - 13;
	pMetrics->tmAveCharWidth = CELL_WIDTH;
	pMetrics->tmMaxCharWidth = CELL_WIDTH;
	return 1;
}
