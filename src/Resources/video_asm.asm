; Video player (Maxam/WinAPE syntax). Set the sprite set's screen mode (e.g. MODE 0 in BASIC),
; assemble, then CALL &4000. A key press returns to BASIC.
; Each frame below draws only the bytes that changed since the frame before, stores the address
; of the next frame in nextFrameAddr and returns. Timings count NOPs: 1 NOP = 1 microsecond.

; Moves HL down one pixel row of the screen at &C000, as compiled sprites do between rows: the
; next row is &800 further on, and past &FFFF the next character row starts &C050 further on.
; Uses A and BC.
macro moveNextRow
ld a, h
add a, &08
ld h, a
jr nc, $+6
ld bc, &C050
add hl, bc
mend

org &4000
*INKS*
ld hl, frame1 ; a second CALL starts again from the whole first frame
ld (nextFrameAddr), hl
.playLoop
ld hl, (nextFrameAddr)
call callHL
ld de, *FRAMEWAIT*
call timeDelay
call &BB09 ; KM READ CHAR: carry set when a key was pressed
jr nc, playLoop
ret

.callHL
jp (hl)

; Waits DE milliseconds (none when DE is 0 or negative).
.timeDelay
ld a, d
or e
ret z
bit 7, d
ret nz
.timeDelayMs
ld b, 248 ; 2 + 247 * 4 + 3 NOPs, plus 7 below: 1000 NOPs a millisecond
.timeDelayLoop
djnz timeDelayLoop
dec de
ld a, d
or e
jr nz, timeDelayMs
ret

.nextFrameAddr
defw frame1
