; Music and SFX player for the tables below, through the firmware's sound manager, which plays
; its queues on the AY chip by itself.
; Each music or SFX has a struct of six words: the current note pointer of channels 0, 1 and 2,
; then the first note pointer of channels 0, 1 and 2. A channel's table is a list of 9-byte
; events in the layout of the firmware's SOUND QUEUE block: channel status (1, 2 or 4), volume
; envelope, tone envelope, tone period (word), noise period, volume, duration in 1/100 s (word).
; A 0 byte ends the table and sends the channel back to its first note.
; The firmware reads the events where they stand, so keep them in the central 32K of RAM.
;
; musicInit (IX = struct): empties the sound queues, rewinds the three channels and queues
; their first events.
; musicQueue (IX = struct): queues the next event of each channel whose queue has room (the
; firmware holds 4 per channel); call it often, e.g. once a frame.

.musicInit
push ix
call &BCA7 ; SOUND RESET
pop de
push de
ld hl,6
add hl,de
ld bc,6
ldir ; first note pointers -> current note pointers
pop ix

.musicQueue
push ix
ld b,3
.musicQueueChannel
push bc
ld l,(ix+0)
ld h,(ix+1)
ld a,(hl)
or a
jr nz,musicQueueEvent
ld l,(ix+6) ; end of the table: back to the first note
ld h,(ix+7)
ld a,(hl)
or a
jr z,musicQueueNext ; an empty table has nothing to play
.musicQueueEvent
push ix
push hl
call &BCAA ; SOUND QUEUE: carry set when the event went in
pop hl
pop ix
jr nc,musicQueueStore ; queue full: the same event next time
ld de,9
add hl,de
.musicQueueStore
ld (ix+0),l
ld (ix+1),h
.musicQueueNext
inc ix
inc ix
pop bc
djnz musicQueueChannel
pop ix
ret
